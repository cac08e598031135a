/*
 * Keeps a grey-mode flag, four USB states and seven port states in step between the UI and a
 * LastValuesCache, and sends each user change to the device. The constructor first seeds the
 * properties from the cache. It then subscribes to the cache's USBs_chngd and ports_chngd events,
 * which pull device-side changes into the lists. Property changes raised after that go to
 * OnPropertyChanged. It writes differing values back to the cache and builds one command per
 * value. Depending on the current connection method, the command goes over serial through
 * ConnectionService or is published through MqttManager.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EagleManager.Data;
using EagleManager.Mqtt;
using EagleManager.Services.Interfaces;
using System;

namespace EagleManager.ViewModels;

public partial class ButtonsConfigurationViewModel : ObservableObject
{
    [ObservableProperty] bool isEnabled; // CTWinUITRG trigger do ustawiania editUsbColum1 jak disabled (swiatla i przyciski pozniej w tym samym widoku)
    [ObservableProperty] EntityList<bool> usbStatuses = new() { false, false, false, false, false }; // [0] bo nie uzywam itemow 0, potem j.w.
    /// <summary>
    /// Eight slots with index 0 unused; the loops cover ports 1 to 7.
    /// </summary>
    [ObservableProperty] EntityList<bool> portStatuses = new() { false, false, false, false, false, false, false, false };

    readonly IConfigurationService ett_ConfigurationService;
    readonly ConnectionService ett_ConnectionService;
    readonly GlobalStateService ett_GlobalState;
    readonly LastValuesCache ett_LastValuesCache;

    public ButtonsConfigurationViewModel(IConfigurationService configurationService,
        ConnectionService connectionService,
        GlobalStateService globalState,
        LastValuesCache lastValuesCache)
    {
        ett_ConfigurationService = configurationService;
        ett_ConnectionService = connectionService;
        ett_GlobalState = globalState;
        ett_LastValuesCache = lastValuesCache;

        // Runs before PropertyChanged is subscribed at the end of the constructor, so seeding from
        // the cache sends no commands back to the device.
        FillLastValues();

        // Event subscriptions

        ett_LastValuesCache.USBs_chngd += (_, e) => 
        { 
            // Compares USBs 1 to 4 and assigns only the entries whose value differs from the
            // cache, leaving matching entries untouched.
            for (int i = 1; i < 5; i++)
            {
                bool current = ett_LastValuesCache.GetUSB(i);

                if (UsbStatuses[i] != current)
                    UsbStatuses[i] = current;
            }
        };

        ett_LastValuesCache.ports_chngd += (_, e) => 
        {
            // Same pattern as the USB handler, over ports 1 to 7.
            for (int i = 1; i < 8; i++)
            {
                bool current = ett_LastValuesCache.GetPort(i);

                if (PortStatuses[i] != current)
                    PortStatuses[i] = current;
            }
        };

        // Attached last; from here on a change to IsEnabled, UsbStatuses or PortStatuses can
        // produce a device command.
        PropertyChanged += OnPropertyChanged;
    }

    #region Event handlers

    void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IsEnabled))
        {
            // Encoded as 1 for enabled and 0 for disabled, and sent as the single payload byte of
            // the grey_on command.
            int value = IsEnabled ? 1 : 0;

            if (ett_ConnectionService.CurrentConnectionMethod == Services.ConnectionMethod.Serial)
            {
                byte header = (byte)McuCommands.grey_on;
                SerialMcuHelper serialCommand = SerialMcuHelper.CreateCommand(header, (byte)value);
                // The returned task is discarded, so the handler does not wait for the send to
                // finish.
                _ = ett_ConnectionService.SendMcuCommandSerialAsync(config.com_feedback_level, serialCommand, true);
                return;
            }
            else
            {
                BinaryMcuFrame command = MqttMcuHelpers.SerializeMessage((byte)McuCommands.grey_on, (byte)value);
                _ = MqttManager.PublishBytesAsync(command.Serialize().AsMemory());
            }

            // Writes to the cache only when the cached grey mode disagrees with the new value.
            bool current = ett_LastValuesCache.GetGreyMode;
            if (current != IsEnabled)
                ett_LastValuesCache.SetGreyMode(IsEnabled);
        }
        else if (e.PropertyName == nameof(UsbStatuses))
        {
            // Walks USBs 1 to 4 and acts only on entries that differ from the cache.
            for (int i = 1; i < 5; i++)
            {
                bool value = UsbStatuses[i];
                bool current = ett_LastValuesCache.GetUSB(i);

                if (current != value)
                {
                    ett_LastValuesCache.SetUsb(value, i);

                    if (ett_ConnectionService.CurrentConnectionMethod == Services.ConnectionMethod.Serial)
                    {
                        // Headers are consecutive from usb_1: for i = 3 the header is usb_1 + 2.
                        // Convert.ToByte maps true to 1 and false to 0.
                        byte temp_header = (byte)(McuCommands.usb_1 + i - 1);
                        SerialMcuHelper serialCommand = SerialMcuHelper.CreateCommand(temp_header, Convert.ToByte(value));
                        _ = ett_ConnectionService.SendMcuCommandSerialAsync(config.com_feedback_level, serialCommand);
                        return;
                    }
                    else
                    {
                        // The MQTT frame carries the same header and payload byte as the serial
                        // command.
                        BinaryMcuFrame command = MqttMcuHelpers.SerializeMessage((byte)(McuCommands.usb_1 + i - 1), Convert.ToByte(value));
                        _ = MqttManager.PublishBytesAsync(command.Serialize().AsMemory());
                    }
                }
            }
        }
        else if (e.PropertyName == nameof(PortStatuses))
        {
            for (int i = 1; i < 8; i++)
            {
                bool value = PortStatuses[i];
                bool current = ett_LastValuesCache.GetPort(i);

                if (current != value)
                {
                    ett_LastValuesCache.SetPort(value, i);

                    if (ett_ConnectionService.CurrentConnectionMethod == Services.ConnectionMethod.Serial)
                    {
                        // Same numbering as for USBs: port 7 maps to port_1 + 6.
                        byte temp_header = (byte)(McuCommands.port_1 + i - 1);
                        SerialMcuHelper serialCommand = SerialMcuHelper.CreateCommand(temp_header, Convert.ToByte(value));
                        _ = ett_ConnectionService.SendMcuCommandSerialAsync(config.com_feedback_level, serialCommand);
                        return;
                    }
                    else
                    {
                        BinaryMcuFrame command = MqttMcuHelpers.SerializeMessage((byte)(McuCommands.port_1 + i - 1), Convert.ToByte(value));
                        _ = MqttManager.PublishBytesAsync(command.Serialize().AsMemory());
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Copies the cached grey mode and the USB and port states into the properties; index 0 of each
    /// list keeps its initial false.
    /// </summary>
    void FillLastValues()
    {
        IsEnabled = ett_LastValuesCache.GetGreyMode;

        for (int i = 1; i < 5; i++)
            UsbStatuses[i] = ett_LastValuesCache.GetUSB(i);

        for (int i = 1; i < 8; i++)
            PortStatuses[i] = ett_LastValuesCache.GetPort(i);
    }

    #endregion
}
