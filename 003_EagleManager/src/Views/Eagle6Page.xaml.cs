using EagleManager.Contracts.Services;
using EagleManager.ViewModels;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views;

public sealed partial class Eagle6Page : Page
{
    #region Constructors
    /// <summary>
    /// Page for the Eagle6 hub; the XAML binds through ViewModel and uiSettingsService, so both
    /// must be set before bindings run.
    /// </summary>
    public Eagle6Page ()
    {
        this.InitializeComponent ();
    }
    #endregion

    #region Overrides
    protected override void OnNavigatedTo (NavigationEventArgs e)
    {
        base.OnNavigatedTo (e);
    }
    #endregion
}
