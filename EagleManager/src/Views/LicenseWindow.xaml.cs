using System.Threading.Tasks;
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using Microsoft.UI.Xaml;

namespace EagleManager.Views;

/// <summary>
/// Shows the Windows license stored on the unit, opened from the settings pages.
/// </summary>
public sealed partial class LicenseWindow : Window
{
    public LicenseWindow()
    {
        InitializeComponent();
        Title = "License";
        this.SetIcon(App.Current.IconPath);
    }

    /// <summary>
    /// Reads the license from the unit and shows it as the unit reports it. A failed read throws
    /// to the caller, which drops this window.
    /// </summary>
    public async Task readLicenseAsync()
    {
        var answer = await Ioc.Default.GetRequiredService<IEagleBoardService>().GetWindowsLicenseAsync();
        LicenseTextBlock.Text = answer?.WindowsLicense ?? string.Empty;
    }
}
