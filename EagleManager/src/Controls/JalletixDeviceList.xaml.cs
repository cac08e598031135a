using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using EagleManager.Extensions;
using EagleManager.Contracts.Services;
using EagleManager.ViewModels;
using Microsoft.UI.Dispatching;

namespace EagleManager.Controls;

public sealed partial class JalletixDeviceList : UserControl
{
  // only one could get connection -> no parallel Process
  private static Mutex mutexCOM = new();
  public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
        nameof(ViewModel),
        typeof(JalletixDevicesViewModel),
        typeof(JalletixDeviceList),
        null);

  public JalletixDevicesViewModel ViewModel
  {
    get => (JalletixDevicesViewModel)GetValue(ViewModelProperty);
    set => SetValue(ViewModelProperty, value);
  }

  private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

  public JalletixDeviceList()
  {
    this.InitializeComponent();
  }

  private async void ToggleButton_Checked(object sender, RoutedEventArgs e)
  {
    try
    {
      var toggleButton = sender as ToggleButton;
      var DevID = (string)toggleButton.Tag;
      _ = mutexCOM.WaitOne();
      var SerOverBTErr = await Task.Run(() => ViewModel.SetCOMPort(DevID, true));
      mutexCOM.ReleaseMutex();
      if (!SerOverBTErr)
      {
        toggleButton.Unchecked -= ToggleButton_Unchecked;
        toggleButton.IsChecked = false;
        var item = ViewModel.DevicesVM.FirstOrDefault(d => d.DeviceID == DevID);
        item.isCommunicationEnabled = false;
        toggleButton.Unchecked += ToggleButton_Unchecked;
        return;
      }
      var device = ViewModel.DevicesVM.FirstOrDefault(d => d.DeviceID == DevID);
      device.isCommunicationEnabled = true;
    }
    catch (Exception)
    {
    }
  }

  private async void ToggleButton_Unchecked(object sender, RoutedEventArgs e)
  {
    try
    {
      var toggleButton = sender as ToggleButton;
      var DevID = (string)toggleButton.Tag;
      _ = mutexCOM.WaitOne();
      var SerOverBTErr = await Task.Run(() => ViewModel.SetCOMPort(DevID, false));
      mutexCOM.ReleaseMutex();
      if (SerOverBTErr)
      {
        var item = ViewModel.DevicesVM.FirstOrDefault(d => d.DeviceID == DevID);
        toggleButton.Checked -= ToggleButton_Checked;
        toggleButton.IsChecked = true;
        item.isCommunicationEnabled = true;
        toggleButton.Checked += ToggleButton_Checked;
        return;
      }

      var device = ViewModel.DevicesVM.FirstOrDefault(d => d.DeviceID == DevID);
      device.isCommunicationEnabled = false;
    }
    catch (Exception)
    {
    }
  }


  /// <summary>
  /// Right tap on a device asks for confirmation and removes the GHOST mode
  /// </summary>
  private async void ToggleButtonJalletixDeviceRight_Tapped(object sender, RoutedEventArgs e)
  {
    try
    {
      // get device
      var DevID = (string)(sender as ToggleButton).Tag;
      var csn = ViewModel.DevicesVM.FirstOrDefault(d => d.DeviceID == DevID).DeviceID;
      // get serial number
      TextBoxRemoveDevID.Text = csn;
      // update status ready
      ProcessingStatusValue.Text = "GhostAP2STAReady".GetLocalized();
      TextBoxRemoveDevStatus.Text = "GhostAP2STAReady".GetLocalized();
      GhostRemoveConnectionDialog.PrimaryButtonText = "GhostConfirm".GetLocalized();
      GhostRemoveConnectionDialog.CloseButtonText = "GhostCancel".GetLocalized();
      // initialize ghostRemoveConverterDialog
      ghostRemoveConverterDialog.IsPrimaryButtonEnabled = false;
      var result = await GhostRemoveConnectionDialog.ShowAsync();
      if (result == ContentDialogResult.Primary)
      {
        // set callback change remove status
        ViewModel.ghostModeRemoveEventHandler(ghostRemoveEvent);
        ViewModel.ghostModeRemove(DevID);
        _ = await ghostRemoveConverterDialog.ShowAsync();
      }
    }
    catch
    {
      try
      {
        // Wi-Fi implementation
        // get device
        var DevID = (string)(sender as ToggleButton).Tag;
        var csn = ViewModel.JalletixAllDevicesVM.FirstOrDefault(d => d.deviceName == DevID);
        if(csn is not null)
        {
          //get serial number
          TextBoxRemoveDevID.Text = csn.deviceName;
          // update status ready
          ProcessingStatusValue.Text = "GhostAP2STAReady".GetLocalized();
          TextBoxRemoveDevStatus.Text = "GhostAP2STAReady".GetLocalized();
          GhostRemoveConnectionDialog.PrimaryButtonText = "GhostConfirm".GetLocalized();
          GhostRemoveConnectionDialog.CloseButtonText = "GhostCancel".GetLocalized();
          // initialize ghostRemoveConverterDialog
          ghostRemoveConverterDialog.IsPrimaryButtonEnabled = false;
          var result = await GhostRemoveConnectionDialog.ShowAsync();
          if (result == ContentDialogResult.Primary)
          {
            ViewModel.ghostModeRemoveEventHandler(ghostRemoveEvent);
            ViewModel.ghostModeRemove(DevID);
            _ = await ghostRemoveConverterDialog.ShowAsync();
          }
        }
      }
      catch
      { 
      }
    }
  }

  private void ghostRemoveEvent(object sender, GhostModeRemoveProcessingStatus e)
  {
    _ = _dispatcherQueue.TryEnqueue(() =>
    {
      updateSTA2APStatus(e);
    });
  }

  private void COMSetApGhostEvent(object sender, AP2GhostProcessingStatus e)
  {
    _ = _dispatcherQueue.TryEnqueue(() =>
    {
      updateCOMAP2STAStatus(e);
    });
  }

  private void updateSTA2APStatus(GhostModeRemoveProcessingStatus status)
  {
    switch (status)
    {
      case GhostModeRemoveProcessingStatus.Ready:
        ProcessingStatusValue.Text = "GhostAP2STAReady".GetLocalized();
        break;
      case GhostModeRemoveProcessingStatus.Started:
        ProcessingStatusValue.Text = "GhostAP2STAStarting".GetLocalized();
        break;
      case GhostModeRemoveProcessingStatus.Done:
        ProcessingStatusValue.Text = "GhostAP2STADone".GetLocalized();
        ghostRemoveConverterDialog.PrimaryButtonText = "OK";
        ghostRemoveConverterDialog.DefaultButton = ContentDialogButton.Primary;
        ghostRemoveConverterDialog.IsPrimaryButtonEnabled = true;
        break;
      case GhostModeRemoveProcessingStatus.Error:
        ProcessingStatusValue.Text = "Error";
        ghostRemoveConverterDialog.PrimaryButtonText = "EXIT";
        ghostRemoveConverterDialog.DefaultButton = ContentDialogButton.Primary;
        ghostRemoveConverterDialog.IsPrimaryButtonEnabled = true;
        break;
    }
  }

  private void updateCOMAP2STAStatus(AP2GhostProcessingStatus status)
  {
    switch (status)
    {
      case AP2GhostProcessingStatus.Ready:
        ProcessingStatusValue2.Text = "GhostAP2STAReady".GetLocalized();
        AP2STADoneMsg.Text = "";
        break;
      case AP2GhostProcessingStatus.Started:
        ProcessingStatusValue2.Text = "GhostAP2STAStarting".GetLocalized();
        AP2STADoneMsg.Text = "";
        break;
      case AP2GhostProcessingStatus.Connected:
        ProcessingStatusValue2.Text = "GhostAP2STAConnected".GetLocalized();
        AP2STADoneMsg.Text = "";
        break;
      case AP2GhostProcessingStatus.wait4WiFiConnection:
        ProcessingStatusValue2.Text = "GhostAP2STAWaitWiFiConnection".GetLocalized();
        AP2STADoneMsg.Text = "";
        GhostSTA2APProgress.Visibility = Visibility.Visible;
        GhostSTA2APProgress.IsActive = true;
        break;
      case AP2GhostProcessingStatus.Done:
        ProcessingStatusValue2.Text = "GhostAP2STADone".GetLocalized();
        AP2STAConverterDialog.PrimaryButtonText = "OK";
        AP2STAConverterDialog.DefaultButton = ContentDialogButton.Primary;
        AP2STAConverterDialog.IsPrimaryButtonEnabled = true;
        GhostSTA2APProgress.Visibility = Visibility.Collapsed;
        GhostSTA2APProgress.IsActive = false;
        if (!ViewModel.ApSsidName.ToUpper().Contains("ALTO"))
        {
          AP2STADoneMsg.Text = "GhostAP2STADoneMsg".GetLocalized();
        }
        else
        {
          AP2STADoneMsg.Text = "GhostAP2STAAltoDoneMsg".GetLocalized();
        }
        break;
      case AP2GhostProcessingStatus.Error:
      case AP2GhostProcessingStatus.ErrorWiFiConnection:
        if (status == AP2GhostProcessingStatus.ErrorWiFiConnection)
        {
          ProcessingStatusValue2.Text = "GhostAP2STAErrorWiFiConn".GetLocalized();
        }
        else
        {
          ProcessingStatusValue2.Text = "GhostAP2STAError".GetLocalized();
        }
        AP2STAConverterDialog.PrimaryButtonText = "EXIT";
        AP2STAConverterDialog.DefaultButton = ContentDialogButton.Primary;
        AP2STAConverterDialog.IsPrimaryButtonEnabled = true;
        AP2STADoneMsg.Text = "";
        GhostSTA2APProgress.Visibility = Visibility.Collapsed;
        GhostSTA2APProgress.IsActive = false;
        break;
    }
  }

  private void GhostRemoveConnectionDialog_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
  {
  }

  private void STA2APConverterDialog_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
  {
  }

  private void AP2STAConverterDialog_Opened(ContentDialog sender, ContentDialogOpenedEventArgs args)
  {
  }

  /// <summary>
  /// In case the device is available to activate the GHOST mode this device click event
  /// activate the GHOST mode
  /// </summary>
  ///
  private async void AvailableDevClicked(object sender, RoutedEventArgs e)
  {
    switch (JALLETIXUtils.GhostModeImplementation())
    {
      case GHOST_IMPLEMENTATION.ghostWiFi_WiFi_SEARCH:
        break;
      case GHOST_IMPLEMENTATION.ghostWiFi_COM_SEARCH:
      case GHOST_IMPLEMENTATION.ghostBT:
        ap2GhostCOM(sender);
        break;
    }
  }

  private async void ap2GhostCOM(object sender)
  {
    var APdeviceSSID = (string)(sender as Button).Tag;
    ViewModel.ApSsidName = APdeviceSSID;
    var getGhostModeNotificationHidden = ViewModel.getGhostModeNotificationHidden();
    bool driverUpdated = JALLETIXUtils.isWiFiDriverUpdatedOrNotDetected();
    APCOMGhostConnectionDialog.PrimaryButtonText = "Apply";
    APCOMGhostConnectionDialog.CloseButtonText = "Cancel";
    APCOMGhostConnectionDialog.DefaultButton = ContentDialogButton.Primary;

    if (driverUpdated == false)
    {
      APCOMGhostConnectionDialog.IsPrimaryButtonEnabled = false;
      TextCOMGhostAddDescription3.Text = "";
      TextCOMGhostAddError.Text = "GHOST mode can not be activated since your WiFi Driver is not Update. Please, update your WiFi Driver.";
    }
    else
    {
      TextCOMGhostAddDescription3.Text = String.Format("GhostCOMAddDialogDescription2".GetLocalized(), APdeviceSSID);
    }

    AP2STAConverterDialog.IsPrimaryButtonEnabled = false;
    AP2STADoneMsg.Text = "";
    if (driverUpdated & getGhostModeNotificationHidden)
    {
      ap2GhostCOM2(APdeviceSSID);
    }
    else if (ContentDialogResult.Primary == await APCOMGhostConnectionDialog.ShowAsync())
    {
      ap2GhostCOM2(APdeviceSSID);
    }
  }

  private async void ap2GhostCOM2(String devID)
  {
    AP2STADeviceName.Text = devID;
    ViewModel.SetCOMAp2GhostEventHandler(COMSetApGhostEvent);
    ViewModel.SetAp2GhostCOM(devID);
    ProcessingStatusValue.Text = "GhostAP2STAReady".GetLocalized();
    var result = await AP2STAConverterDialog.ShowAsync();
    ViewModel.RemoveCOMAp2GhostEventHandler(COMSetApGhostEvent);
  }
}
