/*
 * Base class for view models that raises PropertyChanged through SetProperty when a backing field
 * really changes. Derived classes can also call the virtual OnPropertyChanged directly.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EagleManager.ViewModels;

public abstract class ViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string? propertyName = null)
    {
        // Equal values return false and raise no event, so setting the same value again causes no
        // redraw.
        if (EqualityComparer<T>.Default.Equals(field, newValue))
            return false;

        // The field is assigned before the event is raised, so handlers read the new value.
        field = newValue;
        OnPropertyChanged(propertyName);
        return true;
    }

    public virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }
}
