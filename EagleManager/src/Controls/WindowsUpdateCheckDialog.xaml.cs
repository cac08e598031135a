/*
 * A WinUI user control that exposes an update-check status and a dark-mode flag as dependency
 * properties, so XAML can bind and style against them; the constructor builds the control's
 * markup.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Microsoft.UI.Xaml.Data;

namespace EagleManager.Controls;

public sealed partial class WindowsUpdateCheckDialog : UserControl
{
    public WindowsUpdateCheckStatus Status
    {
        get => (WindowsUpdateCheckStatus)GetValue(StatusProperty);
        set => SetValue(StatusProperty, value);
    }
    /// <summary>
    /// The default metadata makes a new dialog report Idle until a caller or binding assigns
    /// another status.
    /// </summary>
    public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(
        nameof(Status),
        typeof(WindowsUpdateCheckStatus),
        typeof(WindowsUpdateCheckDialog),
        new PropertyMetadata(WindowsUpdateCheckStatus.Idle));

    public bool IsDarkModeEnabled
    {
        get => (bool)GetValue(IsDarkModeEnabledProperty);
        set => SetValue(IsDarkModeEnabledProperty, value);
    }
    /// <summary>
    /// Defaults to false until set.
    /// </summary>
    public static readonly DependencyProperty IsDarkModeEnabledProperty = DependencyProperty.Register(
        nameof(IsDarkModeEnabled),
        typeof(bool),
        typeof(WindowsUpdateCheckDialog),
        new PropertyMetadata(false));

    public WindowsUpdateCheckDialog()
    {
        // Must run before any named XAML element is used.
        InitializeComponent();
    }
}
