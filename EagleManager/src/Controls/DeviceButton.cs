using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace EagleManager.Controls
{
    /// <summary>
    /// A button that displays information about a target Bluetooth device.
    /// </summary>
    public class DeviceButton : UserControl
    {
        /// <summary>
        /// A public parameterless constructor lets this control be created from XAML markup.
        /// </summary>
        public DeviceButton()
        {
        }
    }
}
