/*
 * Exposes a numbered eye entity with a settable, change-notifying active flag.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IEyeDataService : INotifyPropertyChanged
{
    int Id { get; }

    bool IsActive { get; set; }

}
