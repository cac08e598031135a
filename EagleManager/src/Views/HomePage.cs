using System;
using System.Collections.Generic;
using System.IO;
using EagleManager.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;

namespace EagleManager.Views;

/// <summary>
/// What the home pages with eyes (Eagle4Page, Eagle5Page, Eagle6Page) share besides their view
/// models.
/// </summary>
internal static class HomePage
{
    private static readonly Dictionary<Type, Window> CalibrationWindows = [];

    /// <summary>
    /// The ghost mode guide that the info dialog's link opens, among the program's assets.
    /// </summary>
    public static string GhostModeGuidePath => Path.Combine(App.FolderPath, "Assets", "GhostModeGuide.pdf");

    /// <summary>
    /// Fills the ghost mode info dialog as it opens; its buttons are set by the toggle handler.
    /// </summary>
    public static void FillGhostModeInfo(ContentDialog dialog, TextBlock line)
    {
        dialog.Title = "GhostModeInfoDialogTitle".GetLocalized();
        line.Text = "GhostModeInfoDialogLine1".GetLocalized();
    }

    /// <summary>
    /// Opens a calibration page in a window of its own, as the settings page does for the compass.
    /// One window per page: a second click brings the open one forward.
    /// </summary>
    public static void OpenCalibrationWindow(Type pageType, string title)
    {
        if (CalibrationWindows.TryGetValue(pageType, out Window? open))
        {
            open.Activate();
            return;
        }

        var frame = new Frame();
        var window = new Window { Title = title, Content = frame };
        frame.Navigate(pageType, null, new SuppressNavigationTransitionInfo());
        window.SetIcon(App.Current.IconPath);
        window.Closed += (_, _) => CalibrationWindows.Remove(pageType);
        CalibrationWindows[pageType] = window;
        window.Activate();
    }
}
