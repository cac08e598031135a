/*
 * States of a Windows update check: Idle, Checking, and the two results Needed and NotNeeded.
 */
using EagleManager.Contracts.Services;
using EagleManager.Helpers;
using EagleManager.Services.Boards;

using ManagedNativeWifi;

using Microsoft.UI;
using Microsoft.UI.Xaml;

using Windows.System;

namespace EagleManager.Controls;

public enum WindowsUpdateCheckStatus
{
    Idle,
    Checking,
    Needed,
    NotNeeded,
}
