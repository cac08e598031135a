using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Views;

/// <summary>
/// The sky-quality map, the page that the home pages check for before opening it.
/// </summary>
public sealed partial class SqmMapPage : Page
{
    public SqmMapPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Completes once the browser has started; the Source set in the markup then loads the map.
    /// </summary>
    public async Task InitializeAsync() => await MapWebView.EnsureCoreWebView2Async();
}
