using System;
using System.Threading.Tasks;
using EagleManager.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;

namespace EagleManager.Views;

/// <summary>
/// The sky-quality map in a window of its own; the home pages keep one at a time.
/// </summary>
public sealed partial class SqmMapWindow : Window, IDisposable
{
    public SqmMapWindow()
    {
        InitializeComponent();
        Title = "SQM Map";
        this.SetIcon(App.Current.IconPath);
        MapFrame.Navigate(typeof(SqmMapPage), null, new SuppressNavigationTransitionInfo());
    }

    /// <summary>
    /// Completes when the map page's browser is ready. It throws when WebView2 cannot start, and
    /// the caller then disposes the window.
    /// </summary>
    public Task Initialize() => ((SqmMapPage)MapFrame.Content).InitializeAsync();

    public void Dispose() => Close();
}
