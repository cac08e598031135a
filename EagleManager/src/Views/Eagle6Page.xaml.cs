using CommunityToolkit.Mvvm.DependencyInjection;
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
    /// Page for the Eagle6 hub; the XAML binds through ViewModel, so it must be set before
    /// bindings run.
    /// </summary>
    public Eagle6Page ()
    {
        ViewModel = Ioc.Default.GetRequiredService<Eagle6ViewModel> ();
        this.InitializeComponent ();
    }
    #endregion

    #region Properties
    public Eagle6ViewModel ViewModel { get; }

    /// <summary>
    /// Shows the calibration buttons; set by the "eyecalib" command-line argument.
    /// </summary>
    public bool IsEyeCalibrationEnabled => App.Current.IsEyeCalibrationEnabled;
    #endregion

    #region Overrides
    protected override async void OnNavigatedTo (NavigationEventArgs e)
    {
        base.OnNavigatedTo (e);
        await ViewModel.InitializeAsync ();
    }

    protected override async void OnNavigatedFrom (NavigationEventArgs e)
    {
        base.OnNavigatedFrom (e);
        // Coming back builds a new page and view model, so this one stops its polls and server.
        await ViewModel.FinalizeAsync ();
        ViewModel.Dispose ();
    }
    #endregion
}
