/*
 * A reusable control that exposes an AccessPointViewModel through a ViewModel dependency property,
 * so a host page can bind the view model it displays and the control's own XAML can read it.
 */
using EagleManager.Contracts.Services;
using EagleManager.ViewModels;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace EagleManager.Controls
{
    public sealed partial class AccessPointInfo : UserControl
    {
        /// <summary>
        /// Registered with null metadata, so the property has no declared default value and no
        /// change callback.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(AccessPointViewModel), typeof(AccessPointInfo), null);

        public AccessPointViewModel ViewModel
        {
            get => (AccessPointViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        public AccessPointInfo()
        {
            this.InitializeComponent();
        }
    }
}
