using System.Diagnostics;
using EagleManager;
using EagleManager.Contracts.Services;
using EagleManager.Services;
using EagleManager.Services.Entities;
using Xunit;

/// <summary>The probe board, and the services that run on plain .NET on top of the boards.</summary>
public class ServiceTests
{
    [Fact]
    public async Task EccoReadsSensorsCalibratesAndSwitchesItsLed()
    {
        await using var box = await Box.Open("Ecco");
        var (b, d) = (box.Ecco, box.Device);
        var data = await b.GetSensorsDataAsync();
        Assert.Equal(("2.1", "ECCO20001"), (data.FirmwareVersion, data.SerialNumber));
        Assert.Equal((22.5, 47.2, 967.0), (data.AmbientTemperature, data.AmbientHumidity, data.AmbientPressure));
        Assert.Equal((18.5, 19.5, 20.5), (data.Port5Temperature, data.Port6Temperature, data.Port7Temperature));
        Assert.Equal(10.68, data.DewPointTemperature);
        Assert.Equal(EccoBoardError.NoCalibration, data.Status);

        Assert.True(await b.CalibrateAsync());
        Assert.Equal(EccoBoardError.None, (await b.GetSensorsDataAsync()).Status);
        Assert.True(await b.SetStatusLedActiveAsync(false));
        Assert.Equal((1, false), (d.Calibrations, d.EccoStatusLed));
    }

    [Fact]
    public async Task EccoMarksFailedSensorsAndReadsTheFirstBoardsAnswer()
    {
        await using var box = await Box.Open("Ecco");
        var d = box.Device;
        (d.Humidity, d.ProbeTemperatures[6]) = (double.NaN, double.NaN);
        var data = await box.Ecco.GetSensorsDataAsync();
        Assert.True(data.Status.HasFlag(EccoBoardError.Shtc1Hum | EccoBoardError.Temperature6));
        Assert.All(new[] { data.AmbientHumidity, data.DewPointTemperature, data.Port6Temperature }, v => Assert.True(double.IsNaN(v)));
        Assert.Equal((22.5, 18.5), (data.AmbientTemperature, data.Port5Temperature));

        // The first probe board sends no pressure.
        d.EccoFirstVersion = true;
        data = await box.Ecco.GetSensorsDataAsync();
        Assert.True(double.IsNaN(data.AmbientPressure));
        Assert.Equal((22.5, 20.5), (data.AmbientTemperature, data.Port7Temperature));
    }

    [Fact]
    public async Task HistoryServiceKeepsWhatTheBoardEventsBring()
    {
        await using var ecco = await Box.Open("Ecco");
        await using var box = await Box.Open("Eagle6");
        var (b, d) = (box.Eagle, box.Device);
        var history = new HistoryService(b, ecco.Ecco, Fake<IPreferencesService>.New(new() { ["MotionAccelerationThreshold"] = 10.0 }));

        await b.SetPortActiveAsync(5, true);
        d.SetLoad(5, 2000);
        await b.GetSupplyVoltageAsync();
        await b.SetOutputVoltageAsync(5, 5);
        await b.GetOutputCurrentsAsync();
        Assert.Equal((12.1, 2.3, 27.83), (history.SupplyVoltages.Latest().Value, history.SupplyCurrents.Latest().Value, history.SupplyPowers.Latest().Value));
        Assert.Equal((2.0, 10.0), (history.OutputCurrents[5].Latest().Value, history.OutputPowers[5].Latest().Value));
        // A port with no voltage reading yet gets a current but no power.
        Assert.Equal((1, 0), (history.OutputCurrents[1].Count, history.OutputPowers[1].Count));
        Assert.True(history.Last.PortActives[5]);
        await b.SetUsbActiveAsync(2, true);
        Assert.True(history.Last.UsbActives[2]);

        await b.GetCompassAsync();
        await b.GetGpsDataAsync();
        Assert.Equal((180.0, 45.1234567), (history.Last.Compass.Angle, history.Last.GpsData.Latitude));

        // Eagle6 keeps only motions at or above the preferred threshold.
        foreach (var motion in new[] { 5.0, 15.0 })
        {
            d.Motion = motion;
            await b.GetMotionAsync();
        }
        Assert.Equal(new[] { 15.0 }, history.Motions.Select(r => r.Value));

        // Control ports are kept as changes.
        d.IoPorts[3] = true;
        await b.GetIOAllPortsAsync();
        await b.GetIOAllPortsAsync();
        Assert.Equal((1, 0), (history.InputPortActives.Count, history.OutputPortActives.Count));

        await ecco.Ecco.GetSensorsDataAsync();
        Assert.Equal(22.5, history.Last.EccoSensorsData.AmbientTemperature);
    }

    [Fact]
    public async Task PowerSourceServiceGivesPowerBatteryPercentageAndRemainingTime()
    {
        await using var box = await Box.Open("Eagle4");
        var store = new Dictionary<string, object>();
        var service = new PowerSourceService(Fake<ISettingsService>.New(store), box.Eagle);
        box.Device.IdleMilliamps = 2000;
        await box.Eagle.GetSupplyVoltageAsync();
        await box.Eagle.GetOutputCurrentsAsync();
        Assert.Equal(24.2, service.Power, 6);
        // No battery given yet.
        Assert.Equal((0.0, TimeSpan.Zero), (service.BatteryPercentage, service.AvailableBatteryDuration));

        service.RememberChoice = true;
        service.PowerSource = PowerSource.Battery;
        service.SetBatteryInfo(120, 50);
        Assert.Equal(50, service.BatteryPercentage, 6);
        Assert.Equal(60 / 24.2, service.AvailableBatteryDuration.TotalHours, 4);
        await Task.Delay(100);
        await box.Eagle.GetOutputCurrentsAsync();
        Assert.InRange(service.BatteryPercentage, 49.99, 49.99999);

        var restored = new PowerSourceService(Fake<ISettingsService>.New(store), box.Eagle);
        Assert.Equal((PowerSource.Battery, 120.0), (restored.PowerSource, restored.BatteryEnergy));
    }

    [Fact]
    public async Task PowerSourceServiceWarnsWhenAPortStaysUnderTwelveVolts()
    {
        await using var box = await Box.Open("Eagle4");
        var service = new PowerSourceService(Fake<ISettingsService>.New([]), box.Eagle);
        var warnings = new List<GetOutputUnderVoltageAnswerReceivedEventArgs>();
        service.GetOutputUnderVoltageAnswerReceived += (_, e) => warnings.Add(e);
        await box.Eagle.SetPortActiveAsync(2, true);

        async Task Read(int supplyMillivolts, int times)
        {
            box.Device.SupplyMillivolts = supplyMillivolts;
            await box.Eagle.GetSupplyVoltageAsync();
            for (var i = 0; i < times; i++) await box.Eagle.GetOutputVoltageAsync(2);
        }
        await Read(11800, 11);
        var w = Assert.Single(warnings);
        Assert.Equal((2, 11.6), (w.PortFault, w.MainSupplyVoltage));
        Assert.Equal(11.6, w.PortVoltage, 6);
        Assert.Equal(12.2, w.RequiredSupplyVoltage, 6);
        // One reading at 12 V or more starts the count again.
        await Read(12400, 1);
        await Read(11800, 10);
        Assert.Single(warnings);
    }

    [Fact]
    public async Task InterfaceLockServiceUnlocksAfterItsDuration()
    {
        var service = new InterfaceLockService();
        var events = new List<string>();
        var unlocked = new TaskCompletionSource();
        service.Locked += (_, _) => events.Add("locked");
        service.Unlocked += (_, _) => { events.Add("unlocked"); unlocked.TrySetResult(); };

        service.SetLockDuration(0);
        var sw = Stopwatch.StartNew();
        service.SetLockDuration(1);
        await Task.Delay(500);
        // A new duration starts the count again.
        service.SetLockDuration(1);
        Assert.True(service.IsLocked);
        await unlocked.Task.WaitAsync(TimeSpan.FromSeconds(5));
        Assert.InRange(sw.ElapsedMilliseconds, 1400, 4000);
        Assert.False(service.IsLocked);

        service.SetLockDuration(30);
        service.SetLockDuration(0);
        Assert.False(service.IsLocked);
        Assert.Equal(["locked", "locked", "unlocked", "locked", "unlocked"], events);
    }

    [Fact]
    public void EntityServiceKeepsPortNamesPerPortKind()
    {
        var store = new Dictionary<string, object>();
        var entities = new EntityService(Fake<ISettingsService>.New(store));
        var port1 = entities.GetCurrentPortDataService(new CurrentPortId(CurrentPort.Port1));
        port1.DisplayName = "Camera";
        entities.GetUsbPortDataService(new UsbId(Usb.A)).DisplayName = "Focuser";
        entities.GetVoltagePortDataService(new VoltagePortId(VoltagePort.Port5)).DisplayName = "Dew heater";
        Assert.Same(port1, entities.GetCurrentPortDataService(new CurrentPortId(CurrentPort.Port1)));

        var restored = new EntityService(Fake<ISettingsService>.New(store));
        Assert.Equal("Camera", restored.GetCurrentPortDataService(new CurrentPortId(CurrentPort.Port1)).DisplayName);
        Assert.Equal("Focuser", restored.GetUsbPortDataService(new UsbId(Usb.A)).DisplayName);
        Assert.Equal("Dew heater", restored.GetVoltagePortDataService(new VoltagePortId(VoltagePort.Port5)).DisplayName);
        // Same number, other kind or port: another entity.
        Assert.NotEqual("Camera", restored.GetUsbPortDataService(new UsbId(Usb.A)).DisplayName);
        Assert.NotEqual("Camera", restored.GetCurrentPortDataService(new CurrentPortId(CurrentPort.Port2)).DisplayName);

        // Clearing the devices drops the ones already handed out too.
        var device = restored.GetJalletixDeviceDataService("SN1");
        restored.ClearJalletixDevicesDataServices();
        Assert.NotSame(device, restored.GetJalletixDeviceDataService("SN1"));
    }
}
