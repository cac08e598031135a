/*
 * Turns one eye view model into a button within a shared list of eyes. A click clears the active
 * flag on the eyes that Eagle.Eyes lists and then activates this one. A right-tap on the active
 * eye opens a dialog whose frame shows that eye's chart page. Eyes is indexed by each EyeId's
 * integer value, so its order must match those values.
 */
using System;
using System.Collections.Generic;
using EagleManager.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;

namespace EagleManager.Controls;

public sealed partial class EyeButton : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(EyeViewModel),
        typeof(EyeButton),
        null)!;

    public static readonly DependencyProperty EyesProperty = DependencyProperty.Register(
        nameof(Eyes),
        typeof(IList<EyeViewModel>),
        typeof(EyeButton),
        null)!;

    public EyeButton()
    {
        InitializeComponent();
    }

    public EyeViewModel ViewModel
    {
        get => (EyeViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public IList<EyeViewModel> Eyes
    {
        get => (IList<EyeViewModel>)GetValue(EyesProperty);
        set => SetValue(EyesProperty, value);
    }

    private void OnButtonClick(object sender, RoutedEventArgs args)
    {
        // state is true when this eye was inactive, meaning the click switches to it from another
        // eye.
        var state = !ViewModel.IsActive;
        foreach (EyeId id in Eagle.Eyes)
        {
            var eye = Eyes![(int) id];
            eye.IsActive = false;
            // Clicking the already active eye keeps its own readings. Any other click resets the
            // readings of every visited eye, this one included, to NaN.
            if (ReferenceEquals(eye, ViewModel) && !state)
            {
                continue;
            }

            eye.Brightness = Double.NaN;
            eye.BortleBrightness = Double.NaN;
        }
        Eyes![(int) ViewModel.Id].IsActive = true;
    }

    private async void OnButtonRightTapped(object sender, RightTappedRoutedEventArgs args)
    {
        // A right-tap on an inactive eye does nothing.
        if (ViewModel.IsActive)
        {
            await EyeDialog.ShowAsync();
        }
    }

    private void OnEyeDialogOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // Runs on every opening, so the page is rebuilt each time, with the chart passed as the
        // navigation parameter and no transition animation.
        ChartFrame.Navigate(typeof(Views.Charts.EyeChartPage), ViewModel.Chart, new SuppressNavigationTransitionInfo());
    }
}
