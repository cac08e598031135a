using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;

namespace EagleManager.Extensions
{
    /// <summary>
    /// Window helpers the screens call, done through the window's AppWindow.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// Sets the icon of the title bar and the taskbar from an .ico file.
        /// </summary>
        public static void SetIcon(this Window window, string iconPath)
        {
            window.AppWindow.SetIcon(iconPath);
        }

        /// <summary>
        /// Maximizes a window with the default (overlapped) presenter; other presenters are left as they are.
        /// </summary>
        public static void Maximize(this Window window)
        {
            (window.AppWindow.Presenter as OverlappedPresenter)?.Maximize();
        }
    }
}
