/*
 * Page that takes its eye chart view model from the navigation parameter and keeps it in a
 * dependency property so the page's XAML bindings can read it.
 */
using EagleManager.ViewModels.Charts;
using Microsoft.UI.Xaml;

namespace EagleManager.Views.Charts;

public sealed partial class EyeChartPage
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(EyeChartViewModel), typeof(EyeChartPage), null!);

    public EyeChartViewModel ViewModel
    {
        get => (EyeChartViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public EyeChartPage()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The as cast sets ViewModel to null when the parameter is missing or of another type,
        // rather than throwing.
        ViewModel = e.Parameter as EyeChartViewModel;
    }
}
