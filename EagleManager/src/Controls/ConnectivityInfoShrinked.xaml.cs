/*
 * A WinUI user control that holds a ConnectivityInfoViewModel in a ViewModel property and loads
 * its XAML layout when constructed.
 */
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls
{
    public sealed partial class ConnectivityInfoShrinked : UserControl
    {
        public ConnectivityInfoViewModel ViewModel { get; set; }

        /// <summary>
        /// Registers "ViewModel" with the dependency property system for this control type; null
        /// metadata means no default value and no change callback.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                    "ViewModel",
                    typeof(global::EagleManager.ViewModels.ConnectivityInfoViewModel),
                    typeof(global::EagleManager.Controls.ConnectivityInfoShrinked),
                    null
            );

        public ConnectivityInfoShrinked()
        {
            // Loads the control's XAML markup, so named elements exist only after this call.
            this.InitializeComponent();
        }
    }
}
