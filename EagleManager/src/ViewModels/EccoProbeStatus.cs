/*
 * Defines three states for an Ecco probe, without explicit numeric values.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using EagleManager.MVVM;
using EagleManager.MVVM.Models;
using EagleManager.Services.Boards;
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
    /// Values follow declaration order (Inactive 0, Piloting 1, Error 2), so reordering changes
    /// each integer value.
    /// </summary>
    public enum EccoProbeStatus
    {
        Inactive,
        Piloting,
        Error
    }
}
