/*
 * Declares status enums for output, input and voltage ports, plus an output port mode.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using EagleManager.MVVM;
using EagleManager.Services.Boards;
using EagleManager.MVVM.Models;
using EagleManager.Views.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Windows.Storage;

namespace EagleManager.ViewModels
{
    /// <summary>
    /// Inactive is 0, so a default-initialized status reads as Inactive.
    /// </summary>
    public enum OutputPortStatus
    {
        Inactive, Active
    }
    public enum OutputPortMode
    {
        Switch, Pulse
    }
    public enum InputPortStatus
    {
        Inactive, Active
    }
    public enum VoltagePortStatus
    {
        /// <summary>
        /// Beyond the on/off pair, voltage ports add Piloted (2) and Error (3).
        /// </summary>
        Inactive, Active, Piloted, Error
    }
}
