/*
 * Hosts a page whose view model arrives as the navigation parameter and is kept in a dependency
 * property, so XAML bindings pick it up once it is set.
 */
using EagleManager.ViewModels.Charts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace EagleManager.Views.Charts;

public sealed partial class VoltagePortChartPage : Page {
	public static readonly DependencyProperty ViewModelProperty =
		DependencyProperty.Register(nameof(ViewModel), typeof(VoltagePortChartViewModel), typeof(VoltagePortChartPage), null);

	public VoltagePortChartViewModel ViewModel {
		get { return (VoltagePortChartViewModel) GetValue(ViewModelProperty); }
		set { SetValue(ViewModelProperty, value); }
	}

	public VoltagePortChartPage() {
		InitializeComponent();
	}

	protected override void OnNavigatedTo(NavigationEventArgs e) {
		base.OnNavigatedTo(e);
		// A parameter of any other type, or none, sets ViewModel to null instead of throwing.
		ViewModel = e.Parameter as VoltagePortChartViewModel;
	}
}
