/*
 * Base for services that hold settings-backed data and notify bindings of property changes through
 * SetProperty.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EagleManager.Contracts.Services;

namespace EagleManager.Services;

public abstract class DataService : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected ISettingsService SettingsService { get; }

    protected DataService(ISettingsService settingsService)
    {
        SettingsService = settingsService;
    }

    protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string? propertyName = null)
    {
        // Returns false and raises nothing when the value is unchanged, e.g. setting 5 over 5; two
        // nulls also count as equal.
        if (Equals(field, newValue))
        {
            return false;
        }

        field = newValue;
        OnPropertyChanged(propertyName);
        return true;
    }

    public void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
