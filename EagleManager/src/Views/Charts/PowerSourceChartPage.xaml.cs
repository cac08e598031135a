/*
 * Page for the power source chart; navigation hands in its view model, which is kept in a
 * dependency property that the XAML binds to.
 */
using EagleManager.ViewModels.Charts;
using Microsoft.UI.Xaml;

namespace EagleManager.Views.Charts;

public sealed partial class PowerSourceChartPage
{
    /// <summary>
    /// Registered with null metadata, so there is no default value and no change callback;
    /// ViewModel stays null until OnNavigatedTo assigns it.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(PowerSourceChartViewModel), typeof(PowerSourceChartPage), null!);

    public PowerSourceChartViewModel ViewModel
    {
        get => (PowerSourceChartViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public PowerSourceChartPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        ViewModel = e.Parameter as PowerSourceChartViewModel;
    }
}
