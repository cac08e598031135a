/*
 * Common contract for every port entity: a read-only id and column, an editable display name and
 * activity flags.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IPortDataService : INotifyPropertyChanged
{
    int Id { get; }
    int Column2x2 { get; }
    string DisplayName { get; set; }
    /// <summary>
    /// Activity is read and written per ButtonsConfiguration, so callers must pass the
    /// configuration they mean.
    /// </summary>
    bool GetActiveInConfiguration(ButtonsConfiguration configuration);
    void SetActiveInConfiguration(ButtonsConfiguration configuration, bool value);
}
