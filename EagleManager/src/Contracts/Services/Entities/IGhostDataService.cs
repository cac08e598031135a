/*
 * Exposes bindable flags for whether ghost mode is active and whether its notification is hidden.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IGhostDataService : INotifyPropertyChanged
{
    bool IsActive { get; set; }
    bool IsNotificationHidden { get; set; }
}
