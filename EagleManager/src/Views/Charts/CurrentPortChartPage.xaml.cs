using EagleManager.ViewModels.Charts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views.Charts;

/// <summary>
/// The power history of one current port, shown in the port button's dialog.
/// </summary>
public sealed partial class CurrentPortChartPage : Page
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(CurrentPortChartViewModel), typeof(CurrentPortChartPage), null);

    public CurrentPortChartViewModel ViewModel
    {
        get => (CurrentPortChartViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public CurrentPortChartPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The port button passes its ViewModel.Chart; a parameter of another type gives null.
        ViewModel = e.Parameter as CurrentPortChartViewModel;
    }
}
