/*
 * Defines a WinUI user control whose constructor adds no content or behavior.
 */
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls
{
    public class PortButton : UserControl
    {

        public PortButton()
        {
        }
    }
}
