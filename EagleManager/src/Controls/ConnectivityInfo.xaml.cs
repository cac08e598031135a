/*
 * A user control that exposes a connectivity view model and builds its XAML element tree on
 * construction.
 */
using CommunityToolkit.WinUI;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Media;

using EagleManager.ViewModels;

namespace EagleManager.Controls;
public sealed partial class ConnectivityInfo : UserControl
{
	/// <summary>
	/// Null metadata means no default value and no change callback.
	/// </summary>
	public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(ConnectivityInfoViewModel), typeof(ConnectivityInfo), null);
	public ConnectivityInfoViewModel ViewModel { get; set; }
	public ConnectivityInfo()
	{
		// Loads the XAML markup; named elements stay unset until this runs.
		InitializeComponent();
	}
}
