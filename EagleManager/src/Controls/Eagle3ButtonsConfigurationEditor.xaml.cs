/*
 * A WinUI user control that exposes a ButtonsConfigurationViewModel through a dependency property,
 * so that its XAML can bind to the view model's fields.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EagleManager.Services.Interfaces;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Controls;

public sealed partial class Eagle3ButtonsConfigurationEditor : UserControl
{
    /// <summary>
    /// Registered with a null default, so ViewModel stays null until a caller or a binding sets it.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            nameof(ViewModel),
            typeof(ButtonsConfigurationViewModel),
            typeof(Eagle3ButtonsConfigurationEditor),
            new PropertyMetadata(null));

    public ButtonsConfigurationViewModel ViewModel
    {
        get { return (ButtonsConfigurationViewModel)GetValue(ViewModelProperty); }
        set { SetValue(ViewModelProperty, value); }
    }

    public Eagle3ButtonsConfigurationEditor()
    {
        this.InitializeComponent();
    }
}
