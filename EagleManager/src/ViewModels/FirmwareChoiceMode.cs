/*
 * Enumerates three modes for choosing firmware, numbered by declaration order.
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
using System.Management;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Windows.Storage;

namespace EagleManager.ViewModels
{
    /// <summary>
    /// Latest is 0, which makes it the value of any unset field of this type; Embedded is 1 and
    /// Free is 2.
    /// </summary>
    public enum FirmwareChoiceMode
    {
        Latest, Embedded, Free
    }
}
