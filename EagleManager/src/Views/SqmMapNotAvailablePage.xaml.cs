using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views;

/// <summary>
/// The notice shown instead of the map when the connection check fails.
/// </summary>
public sealed partial class SqmMapNotAvailablePage : Page
{
    private ContentDialog? _dialog;

    public SqmMapNotAvailablePage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The home pages pass the dialog that holds this page, so OK can close it.
        _dialog = e.Parameter as ContentDialog;
    }

    private void OnCloseButtonClick(object sender, RoutedEventArgs e)
    {
        _dialog?.Hide();
    }
}
