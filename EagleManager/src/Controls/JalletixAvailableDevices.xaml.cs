/*
 * Declares a WinUI user control with no members beyond an empty constructor.
 */
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

public class JalletixAvailableDevices : UserControl
{
    public JalletixAvailableDevices()
    {
    }
}
