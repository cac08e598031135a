using System.Runtime.CompilerServices;
using EagleManager;
using EagleManager.Contracts.Services;
using EagleManager.ViewModels;
using Xunit;

/// <summary>The power boards' jobs, run through the board classes against the box stand-in.</summary>
public class BoardTests
{
    [Theory]
    [InlineData("Eagle3")]
    [InlineData("Eagle4")]
    [InlineData("EagleLe")]
    [InlineData("Eagle5")]
    [InlineData("Eagle6")]
    public async Task ConnectsAndIdentifiesTheModel(string model)
    {
        await using var box = await Box.Open(model);
        Assert.True(box.Board.IsConnected);
        Assert.Equal(box.PortPath, box.Board.PortName);
        // The firmware's major number names the model (4 also for EagleLe); Eagle3 has no GR and is
        // found by its supply answer.
        var version = (await box.Eagle.GetFirmwareVersionAsync())?.FirmwareVersion;
        Assert.Equal(model == "Eagle3" ? null : box.Device.FirmwareVersion, version);
        if (version != null) Assert.Equal(model is "Eagle4" or "EagleLe" ? 4 : model[5] - '0', Version.Parse(version).Major);
        // EagleLe has no eye, whichever model was set before it.
        Assert.Equal(model == "EagleLe" ? 0 : 2, EagleManager.Eagle.Eyes.Count());
    }

    [Theory]
    [InlineData("Eagle6", null)]      // nothing answers on the port
    [InlineData("Eagle6", "Eagle3")]  // a box without the firmware query
    [InlineData("Eagle4", "Ecco")]    // the probe answers only its own commands
    [InlineData("Ecco", null)]
    public async Task PortThatNeverAnswersIsNotConnected(string board, string device)
    {
        await using var box = new Box(device ?? "Eagle6", start: device != null);
        Assert.False(await box.Connect(board));
        Assert.False(box.Board.IsConnected);
    }

    [Fact]
    public async Task UnansweredCommandTimesOutAndFreesTheLine()
    {
        await using var box = await Box.Open("Eagle6");
        box.Device.Dispose();
        var unanswered = box.Eagle.GetSupplyVoltageAsync();
        Assert.Same(unanswered, await Task.WhenAny(unanswered, Task.Delay(3000)));
        await Assert.ThrowsAsync<TimeoutException>(() => unanswered);
        // A write that times out on the full line fails its command and frees the line too.
        Assert.Throws<TimeoutException>(() => box.Board.SendCommand(new string(' ', 1 << 20)));
        await Assert.ThrowsAsync<TimeoutException>(() => box.Eagle.GetSupplyVoltageAsync());
        using var again = new EagleBox.EagleBoxDevice("Eagle6", box.DevicePath);
        again.Start();
        Assert.Equal(12.1, (await box.Eagle.GetSupplyVoltageAsync().WaitAsync(TimeSpan.FromSeconds(5))).SupplyVoltage);
    }

    [Theory]
    [InlineData("Eagle4")]
    [InlineData("Eagle5")]
    [InlineData("Eagle6")]
    public async Task ReadsSupplyAndCurrentsAndReportsOverCurrents(string model)
    {
        await using var box = await Box.Open(model);
        var b = box.Eagle;
        Assert.Equal(12.1, (await b.GetSupplyVoltageAsync()).SupplyVoltage);
        await b.SetPortActiveAsync(1, true);
        await b.SetPortActiveAsync(5, true);
        box.Device.SetLoad(1, 1500);
        box.Device.SetLoad(5, 2000);
        var currents = await b.GetOutputCurrentsAsync();
        Assert.Equal(3.8, currents.TotalCurrent);
        Assert.Equal(new[] { 1.5, 0, 0, 0, 2, 0, 0 }, currents.PortsCurrents);

        // Unasked, while no command waits.
        var fault = Wait.For<GetOutputOverCurrentsAnswerReceivedEventArgs>(h => b.GetOutputOverCurrentsAnswerReceived += h);
        box.Device.TripOverCurrent(1);
        var e = await fault;
        Assert.True(e.PortsFaults[1]);
        Assert.False(e.IsSupplyFault);
        Assert.False((await b.GetPortActiveAsync(1)).IsActive);

        // Along with the answer of the command that caused it: a limit under the port's load.
        fault = Wait.For<GetOutputOverCurrentsAnswerReceivedEventArgs>(h => b.GetOutputOverCurrentsAnswerReceived += h);
        Assert.True(await b.SetOutputCurrentLimitAsync(5, 1.5));
        Assert.True((await fault).PortsFaults[5]);
        Assert.False((await b.GetPortActiveAsync(5)).IsActive);
    }

    [Fact]
    public async Task TotalCurrentIsTheMeanOfTheLastFiveReadings()
    {
        await using var box = await Box.Open("Eagle4");
        double total = 0;
        foreach (var idle in new[] { 1000, 2000, 3000, 4000, 5000, 6000 })
        {
            box.Device.IdleMilliamps = idle;
            total = (await box.Eagle.GetOutputCurrentsAsync()).TotalCurrent;
        }
        Assert.Equal(4.0, total);
    }

    [Theory]
    [InlineData("Eagle4")]
    [InlineData("Eagle5")]
    [InlineData("Eagle6")]
    public async Task SwitchesPortsSetsVoltagesAndLimits(string model)
    {
        await using var box = await Box.Open(model);
        var b = box.Eagle;
        Assert.True((await b.SetPortActiveAsync(3, true)).IsActive);
        Assert.True((await b.GetPortActiveAsync(3)).IsActive);
        Assert.True(box.Device.PortActive[3]);
        Assert.False((await b.GetPortActiveAsync(4)).IsActive);

        Assert.Equal(5.0, (await b.SetOutputVoltageAsync(6, 5.0)).Voltage);
        Assert.Equal(5000, box.Device.PortMillivolts[6]);
        Assert.Equal(5.0, (await b.GetOutputVoltageAsync(6)).Voltage);
        // Ports 1-4 give the supply, less the offset.
        Assert.Equal(12.1, (await b.GetOutputVoltageAsync(3)).Voltage, 6);
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => b.SetOutputVoltageAsync(6, 12.5));
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => b.SetOutputVoltageAsync(4, 5));

        Assert.True(await b.SetOutputCurrentLimitAsync(3, 8.5));
        Assert.Equal(8500, box.Device.CurrentLimitsMilliamps[3]);
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => b.SetOutputCurrentLimitAsync(1, 4.5));
        Assert.Equal(3000, box.Device.CurrentLimitsMilliamps[1]);
    }

    [Theory]
    [InlineData("Eagle4")]
    [InlineData("Eagle5")]
    [InlineData("Eagle6")]
    public async Task SwitchesUsbBeepsAndSetsModesAndLed(string model)
    {
        await using var box = await Box.Open(model);
        var (b, d) = (box.Eagle, box.Device);
        Assert.False((await b.SetUsbActiveAsync(2, false)).IsActive);
        Assert.False((await b.GetUsbActiveAsync(2)).IsActive);
        Assert.True((await b.GetUsbActiveAsync(3)).IsActive);
        Assert.Equal(new[] { false, true, false, true, true }, d.UsbActive);

        Assert.True(await b.PlayBeepAsync(150));
        Assert.Equal((1, 150), (d.Beeps, d.LastBeepDuration));

        Assert.True((await b.SetDarkModeActiveAsync(true)).IsActive);
        Assert.True((await b.GetDarkModeActiveAsync()).IsActive);
        Assert.True((await b.SetSilentModeActiveAsync(true)).IsActive);
        Assert.True((await b.GetSilentModeActiveAsync()).IsActive);
        Assert.Equal(EagleBoardStatusLedColor.Red, (await b.SetStatusLedColorAsync(EagleBoardStatusLedColor.Red)).StatusLedColor);
        Assert.Equal(EagleBoardStatusLedColor.Red, (await b.GetStatusLedColorAsync()).StatusLedColor);
        Assert.Equal((true, true, 2), (d.DarkMode, d.SilentMode, d.StatusLedColor));
    }

    [Theory]
    [InlineData("Eagle3")]
    [InlineData("Eagle4")]
    [InlineData("Eagle5")]
    [InlineData("Eagle6")]
    public async Task ResetsComplete(string model)
    {
        await using var box = await Box.Open(model);
        // Not on the service interface: the hub reset is the program's way to it on Eagle3/4.
        Assert.True(await ((dynamic)box.Board).ResetCPUAsync());
        // Eagle3/4 reset the hub, then the CPU; Eagle5/6 reset the hub and wait two seconds.
        Assert.True(await box.Eagle.ResetUSBHUBAsync());
        Assert.Equal((model is "Eagle3" or "Eagle4" ? 2 : 1, 1), (box.Device.CpuResets, box.Device.UsbHubResets));
    }

    /// <summary>
    /// Eagle3 numbers ports 1-4 as 3..0 and USB ports as 0..3 on the wire, switches ports 5-7
    /// through their voltage (back to the last one above 1 V), adds 0.5 A to the total, has no
    /// modes nor LED, and keeps a serial number and licence.
    /// </summary>
    [Fact]
    public async Task Eagle3MapsItsWireNumbersAndSwitchesPorts5To7ByVoltage()
    {
        await using var box = await Box.Open("Eagle3");
        var (b, d) = (box.Eagle, box.Device);
        Assert.Equal(1, (await b.SetPortActiveAsync(1, true)).Port);
        Assert.True(d.PortActive[1] && !d.PortActive[4]);
        await b.SetPortActiveAsync(4, true);
        d.SetLoad(4, 700);
        var currents = await b.GetOutputCurrentsAsync();
        Assert.Equal(0.7, currents.PortsCurrents[4]);
        Assert.Equal(1.2, currents.TotalCurrent);

        Assert.True((await b.SetPortActiveAsync(6, true)).IsActive);
        Assert.Equal(3000, d.PortMillivolts[6]);
        await b.SetOutputVoltageAsync(6, 5);
        Assert.False((await b.SetPortActiveAsync(6, false)).IsActive);
        Assert.False((await b.GetPortActiveAsync(6)).IsActive);
        await b.SetPortActiveAsync(6, true);
        Assert.Equal(5.0, (await b.GetOutputVoltageAsync(6)).Voltage);

        Assert.Equal(1, (await b.SetUsbActiveAsync(1, false)).Usb);
        Assert.False(d.UsbActive[1]);

        Assert.False((await b.SetDarkModeActiveAsync(true)).IsActive);
        Assert.False(d.DarkMode);
        Assert.Equal(EagleBoardStatusLedColor.Off, (await b.SetStatusLedColorAsync(EagleBoardStatusLedColor.Red)).StatusLedColor);

        Assert.True(await b.SetSerialNumberAsync("EAGLE3-0042"));
        Assert.Equal("EAGLE3-0042", (await b.GetSerialNumberAsync()).SerialNumber);
        Assert.True(await b.SetWindowsLicenseAsync("KEY-1"));
        Assert.Equal("KEY-1", (await b.GetWindowsLicenseAsync()).WindowsLicense);
    }

    [Theory]
    [InlineData("Eagle4")]
    [InlineData("Eagle5")]
    [InlineData("Eagle6")]
    public async Task ReadsTheLightSensorWithItsBortleValueAndGps(string model)
    {
        await using var box = await Box.Open(model);
        var (b, d) = (box.Eagle, box.Device);
        // Dark count 5000 (1 Hz), no offset, M 21.00: a reading of 10 (500 Hz) is 20.57 mag/arcsec².
        Assert.True(await b.SetLightParametersAsync(1700000000, 5000, 5000, 35, 35, 0, 0, 1, 2100, 10));
        var p = await b.GetLightParametersAsync();
        Assert.Equal((5000, 2100, 0), (p.Ndark1, p.M, p.Eoffs1));
        d.Light[1] = 10;
        var reading = Wait.For<GetLastLightSensorLightAnswerReceivedEventArgs>(h => b.GetLastLightSensorLightAnswerReceived += h);
        Assert.True(await b.RequestLastLightSensorLightAsync());
        var e = await reading;
        Assert.Equal((1, 10), (e.Sensor, e.Light));

        // As the view model does with both answers (its constructor needs the WinUI dispatcher).
        var eye = (EyeViewModel)RuntimeHelpers.GetUninitializedObject(typeof(EyeViewModel));
        (eye.Nr, eye.M, eye.Eoffs, eye.Fdark) = (p.Nr, p.M * 0.01, p.Eoffs1 * 0.01, 5000.0 / p.Ndark1);
        var brightness = Eagle4ViewModel.GetBrightness(e.Light, eye);
        Assert.Equal(20.5713, brightness);
        Assert.Equal(4.5, EyeViewModel.SQM2Bortle(brightness));

        d.GpsTime = new DateTime(2024, 5, 6, 21, 30, 15);
        var gps = await b.GetGpsDataAsync();
        Assert.Equal((7, 45.1234567, 8.1234567, 300), (gps.Satellites, gps.Latitude, gps.Longitude, gps.Altitude));
        Assert.Equal(new DateTime(2024, 5, 6, 21, 30, 15, DateTimeKind.Utc), gps.DateTime);
    }

    [Fact]
    public async Task Eagle5ReadsInclinationMotionAndAcceleration()
    {
        await using var box = await Box.Open("Eagle5");
        var (b, d) = (box.Eagle, box.Device);
        Assert.Equal(1.5, (await b.GetInclinationAsync()).Angle);
        (d.AccelerationX, d.AccelerationY, d.AccelerationZ) = (0.12, -0.25, 0.98);
        var a = await b.GetAccelerationAsync();
        Assert.Equal((0.12, -0.25, 0.98), (a.X, a.Y, a.Z));

        // Motion comes unasked.
        var motion = Wait.For<GetMotionAnswerReceivedEventArgs>(h => b.GetMotionAnswerReceived += h);
        d.Motion = 12.5;
        d.SignalMotion();
        Assert.Equal(12.5, (await motion).Acceleration);

        var s = await b.SetMotionSensitivityAsync(80, 20);
        Assert.Equal((80, 20), (s.AccelerationThreshold, s.MaxDuration));
        Assert.Equal(80, (await b.GetMotionSensitivityAsync()).AccelerationThreshold);
        Assert.True(await b.SetMotionSensitivityOffsetAsync(5));
        Assert.Equal((80, 20, 5), (d.MotionThreshold, d.MotionDuration, d.MotionThresholdOffset));
        await Assert.ThrowsAsync<NotSupportedException>(() => b.GetCompassAsync());
    }

    [Fact]
    public async Task Eagle6ReadsInclinationMotionAccelerationAndCompass()
    {
        await using var box = await Box.Open("Eagle6");
        var (b, d) = (box.Eagle, box.Device);
        d.Inclination = -3.25;
        Assert.Equal(-3.25, (await b.GetInclinationAsync()).Angle);
        d.Motion = 19.7;
        Assert.Equal(19.7, (await b.GetMotionAsync()).Acceleration, 6);
        (d.AccelerationX, d.AccelerationY, d.AccelerationZ) = (0.031, 0.283, 1.127);
        var a = await b.GetAccelerationAsync();
        Assert.Equal((0.031, 0.283, 1.127), (a.X, a.Y, a.Z));
        (d.CompassAngle, d.CompassError) = (184.255, 3.051);
        var c = await b.GetCompassAsync();
        Assert.Equal((184.255, 3.051), (c.Angle, c.Error));
    }

    [Fact]
    public async Task Eagle6CalibratesMotionSensorsAndCompass()
    {
        await using var box = await Box.Open("Eagle6");
        var (b, d) = (box.Eagle, box.Device);
        d.GBiasMilliseconds = 100;
        var done = Wait.For<bool>(h => b.MotionCalibrationDoneAnswerReceived += h);
        Assert.True(await b.StartGBiasCalcAsync());
        Assert.True(await done);
        Assert.True(await b.SaveGBiasValuesAsync());
        Assert.True(await b.StartCompassCalibrationAsync());
        Assert.True(d.CompassCalibrating);
        Assert.True(await b.StopCompassCalibrationAsync());
        Assert.True(await b.SaveCompassCalibrationAsync());
        Assert.Equal(80, await b.GetCompassCalibrationQualityAsync());
        Assert.Equal((1, 1), (d.GBiasSaves, d.CompassCalibrationSaves));

        double[] coefficients = [0.01, -0.02, 1.001, 0.03, 0, 0.999, 0, 0, 0.5, 0, 0, 1.002];
        Assert.True(await b.SetInclinometerCalibrationCoefficientsAsync(coefficients));
        Assert.Equal(coefficients, (await b.GetInclinometerCalibrationCoefficientsAsync()).coeff);
        await Assert.ThrowsAsync<ArgumentException>(() => b.SetInclinometerCalibrationCoefficientsAsync([1, 2]));
        Assert.True(await b.SetInclinometerCalibrationEnabledAsync(true));
        Assert.True(await b.GetInclinometerCalibrationEnabledAsync());
    }

    [Fact]
    public async Task Eagle6KeepsNetworkSettingsAndSavesThem()
    {
        await using var box = await Box.Open("Eagle6");
        var (b, d) = (box.Eagle, box.Device);
        Assert.True((await b.GetEthernetEnableAsync()).Enabled);
        Assert.True(await b.SetEthernetEnableAsync(false, false));
        Assert.False((await b.GetEthernetEnableAsync()).Enabled);
        Assert.True((await b.GetNetworkModeAsync()).isDHCP);
        await b.SetNetworkModeAsync(false, false);
        Assert.False((await b.GetNetworkModeAsync()).isDHCP);

        await b.SetStaticNetworkSettingsAsync(NetworkAddresses.ip, "10.0.0.7", false);
        await b.SetStaticNetworkSettingsAsync(NetworkAddresses.mask, "255.255.0.0", false);
        await b.SetStaticNetworkSettingsAsync(NetworkAddresses.gateway, "10.0.0.1", false);
        Assert.Equal(("10.0.0.7", "255.255.0.0", "10.0.0.1"), (d.IpAddress, d.NetMask, d.Gateway));
        var mask = await b.GetStaticNetworkSettingsAsync(NetworkAddresses.mask);
        Assert.Equal((NetworkAddresses.mask, "255.255.0.0"), (mask.addrtype, mask.address));
        Assert.Equal("10.0.0.1", (await b.GetStaticNetworkSettingsAsync(NetworkAddresses.gateway)).address);

        Assert.True(await b.SetSaveStorageAsync(false, false));
        Assert.True(await b.SetSaveStorageAsync(true, false));
        Assert.Equal((1, 1, 0), (d.StorageSaves, d.FactoryStorageSaves, d.CpuResets));
        d.StorageSaveFails = true;
        Assert.False(await b.SetSaveStorageAsync(false, true));
    }

    [Fact]
    public async Task Eagle6ReadsAndPressesTheNucAndDrivesControlPorts()
    {
        await using var box = await Box.Open("Eagle6");
        var (b, d) = (box.Eagle, box.Device);
        Assert.Equal(EagleNucStatus.On, (await b.GetNucStatusAsync()).NucStatus);
        Assert.True(await b.SetNucPowerButtonAsync(500));
        Assert.Equal(EagleNucStatus.Off, (await b.GetNucStatusAsync()).NucStatus);
        Assert.Equal(500, d.LastNucButtonMilliseconds);

        Assert.True(await b.SetIOPortAsync(EagleIOPorts.portOUT2, true));
        Assert.Equal(new[] { false, false, true, false, false }, d.IoPorts);
        var port = await b.GetIOPortAsync(EagleIOPorts.portOUT2);
        Assert.Equal((EagleIOPorts.portOUT2, true), (port.eagleIOPort, port.Status));
        Assert.False((await b.GetIOPortAsync(EagleIOPorts.portOUT1)).Status);
        d.IoPorts[3] = true;
        var all = await b.GetIOAllPortsAsync();
        Assert.Equal((false, true, true, false), (all.Out1, all.Out2, all.In1, all.ResetButton));

        Assert.True(await b.SetInputPortConfigurationAsync(EagleInputPortAction.EagleON, 0b101, 0b010, true));
        var input = await b.GetInputPortConfigurationAsync();
        Assert.Equal((EagleInputPortAction.EagleON, true, false, true, true, true), (input.eagleAction, input.enable1, input.enable2, input.enable3, input.disable2, input.polarityNC));
        Assert.True(await b.SetOutputPortConfigurationAsync(EagleOutputPortMode.Pulse, 250, 3, false));
        var output = await b.GetOutputPortConfigurationAsync();
        Assert.Equal((EagleOutputPortMode.Pulse, 250, 3, false), (output.mode, output.pulseDuration, output.pulseRepetitions, output.polarityNC));
    }
}
