/*
 * Exposes a bindable dark-mode flag, plus separate flags for its state after startup and before
 * shutdown.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IDarkModeDataService : INotifyPropertyChanged
{
    bool IsActive { get; set; }
    bool IsActiveAfterStartup { get; set; }
    bool IsActiveBeforeShutdown { get; set; }
}
