using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Views;

/// <summary>
/// Home page when the model is unknown (EagleModel.None or a value without a page).
/// </summary>
public sealed partial class InvalidEaglePage : Page
{
    public InvalidEaglePage()
    {
        InitializeComponent();
    }
}
