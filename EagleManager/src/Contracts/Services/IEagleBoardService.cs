/*
 * Declares the contract for driving the Eagle board through a serial board service. Each query or
 * command is an async method, and most answers also have an event carrying the same event-args
 * type, so a caller can either await a result or subscribe to answers as they arrive. Get and Set
 * methods for one setting usually share an answer type, so a setter's result has the same shape as
 * a read of that setting. The service also extends IDisposable, so whoever owns an instance must
 * dispose it.
 */
using EagleManager.Communication.Events;

namespace EagleManager.Contracts.Services
{
    /// <summary>
    /// Combines ISerialBoardService with IDisposable, so every implementation carries the serial
    /// board members and must also implement Dispose.
    /// </summary>
    public interface IEagleBoardService : ISerialBoardService, IDisposable
    {
        /// <summary>
        /// Answer events are declared with nullable delegate types, so raising code has to allow
        /// for no subscribers; most event-args types here are the same ones the matching Get
        /// methods below return.
        /// </summary>
        event EventHandler<GetFirmwareVersionAnswerReceivedEventArgs>? GetFirmwareVersionAnswerReceived;
        event EventHandler<GetGpsDataAnswerReceivedEventArgs>? GetGpsDataAnswerReceived;
        /// <summary>
        /// These calibration answers carry plain values rather than event-args objects: a bool for
        /// motion calibration done, an int for compass quality (the same type
        /// GetCompassCalibrationQualityAsync returns), and a bool for inclinometer calibration
        /// enabled.
        /// </summary>
        event EventHandler<bool> MotionCalibrationDoneAnswerReceived;
        event EventHandler<int> CompassCalibrationQualityAnswerReceived;
        event EventHandler<GetInclinometerCalibrationDataAnswerReceivedEventArgs>? InclinometerCalibrationAnswerReceived;
        event EventHandler<bool> InclinometerCalibrationEnabledAnswerReceived;
        /// <summary>
        /// Both light-reading getters below return GetLightDataAnswerReceivedEventArgs, the type
        /// carried by GetLightSensorLightAnswerReceived rather than by this event.
        /// </summary>
        event EventHandler<GetLastLightSensorLightAnswerReceivedEventArgs>? GetLastLightSensorLightAnswerReceived;
        event EventHandler<GetLightDataAnswerReceivedEventArgs>? GetLightSensorLightAnswerReceived;
        event EventHandler<GetSupplyVoltageAnswerReceivedEventArgs>? GetSupplyVoltageAnswerReceived;
        event EventHandler<GetLightSensorsTemperatureAnswerReceivedEventArgs>? GetLightSensorsTemperatureAnswerReceived;
        event EventHandler<GetOutputCurrentsAnswerReceivedEventArgs>? GetOutputCurrentsAnswerReceived;
        event EventHandler<GetOutputOverCurrentsAnswerReceivedEventArgs>? GetOutputOverCurrentsAnswerReceived;
        event EventHandler<GetPortActiveAnswerReceivedEventArgs>? GetPortActiveAnswerReceived;
        event EventHandler<GetOutputVoltageAnswerReceivedEventArgs>? GetOutputVoltageAnswerReceived;
        event EventHandler<GetSilentModeActiveAnswerReceivedEventArgs>? GetSilentModeActiveAnswerReceived;
        event EventHandler<GetDarkModeActiveAnswerReceivedEventArgs>? GetDarkModeActiveAnswerReceived;
        event EventHandler<GetStatusLedColorAnswerReceivedEventArgs>? GetStatusLedColorAnswerReceived;
        event EventHandler<GetUsbActiveAnswerReceivedEventArgs>? GetUsbActiveAnswerReceived;
        event EventHandler<GetSerialNumberAnswerReceivedEventArgs>? GetSerialNumberAnswerReceived;
        event EventHandler<GetWindowsLicenseAnswerReceivedEventArgs>? GetWindowsLicenseAnswerReceived;
        event EventHandler<GetLightParametersAnswerReceivedEventArgs>? GetLightParametersAnswerReceived;
        /// <summary>
        /// Uses the non-generic EventHandler, so subscribers receive no answer payload, unlike the
        /// answer events around it.
        /// </summary>
        event EventHandler? ResetButtonClicked;
        event EventHandler<GetInclinationAnswerReceivedEventArgs>? GetInclinationAnswerReceived;
        event EventHandler<GetCompassAnswerReceivedEventArgs>? GetCompassAnswerReceived;
        event EventHandler<GetMotionAnswerReceivedEventArgs>? GetMotionAnswerReceived;
        event EventHandler<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAnswerReceived;
        event EventHandler<GetAccelerationAnswerReceivedEventArgs>?GetAccelerationAnswerReceived;
        event EventHandler<GetDHCPAnswerReceivedEventArgs> GetDHCPAnswerReceived;
        event EventHandler<GetNetworkAnswerReceivedEventArgs>? GetNetworkAddressAnswerReceived;
        event EventHandler<GetNucStatusAnswerReceivedEventArgs>? GetNucStatusAnswerReceived;
        event EventHandler<GetIOPortAnswerReceivedEventArgs>? GetIOPortAnswerReceived;
        event EventHandler<GetIOAllPortsAnswerReceivedEventArgs>? GetIOAllPortsAnswerReceived;
        event EventHandler<GetInputPortConfigurationAnswerReceivedEventArgs>? GetInputPortConfigurationAnswerReceived;
        event EventHandler<GetOutputPortConfigurationAnswerReceivedEventArgs>? GetOutputPortConfigurationAnswerReceived;
        /// <summary>
        /// Getters declared as Task&lt;T?&gt; may complete with null, so callers must handle a
        /// missing answer before reading fields.
        /// </summary>
        Task<GetFirmwareVersionAnswerReceivedEventArgs?> GetFirmwareVersionAsync();
        Task<GetGpsDataAnswerReceivedEventArgs?> GetGpsDataAsync();
        /// <summary>
        /// The request method reports only a bool, while the getter that follows returns the light
        /// data itself.
        /// </summary>
        Task<bool> RequestLastLightSensorLightAsync();
        Task<GetLightDataAnswerReceivedEventArgs?> GetLastLightSensorLightAsync();
        Task<GetLightDataAnswerReceivedEventArgs?> GetLightSensorLightAsync();
        Task<GetSupplyVoltageAnswerReceivedEventArgs?> GetSupplyVoltageAsync();
        Task<GetLightSensorsTemperatureAnswerReceivedEventArgs?> GetLightSensorsTemperatureAsync();
        Task<GetOutputCurrentsAnswerReceivedEventArgs?> GetOutputCurrentsAsync();
        /// <summary>
        /// Indexed members take an int that selects the output or USB port, and most indexed
        /// setters return their getter's answer type, so the result can be read like a Get.
        /// </summary>
        Task<bool> SetOutputCurrentLimitAsync(int index, double currentLimit);
        Task<GetPortActiveAnswerReceivedEventArgs?> SetPortActiveAsync(int index, bool value);
        Task<GetPortActiveAnswerReceivedEventArgs?> GetPortActiveAsync(int index);
        Task<GetOutputVoltageAnswerReceivedEventArgs?> SetOutputVoltageAsync(int index, double voltage);
        Task<GetOutputVoltageAnswerReceivedEventArgs?> GetOutputVoltageAsync(int index);
        /// <summary>
        /// Mode setters take the desired bool and return the same nullable answer type as the
        /// paired getter.
        /// </summary>
        Task<GetSilentModeActiveAnswerReceivedEventArgs?> SetSilentModeActiveAsync(bool value);
        Task<GetSilentModeActiveAnswerReceivedEventArgs?> GetSilentModeActiveAsync();
        Task<GetDarkModeActiveAnswerReceivedEventArgs?> SetDarkModeActiveAsync(bool value);
        Task<GetDarkModeActiveAnswerReceivedEventArgs?> GetDarkModeActiveAsync();
        /// <summary>
        /// The LED color is chosen through the EagleBoardStatusLedColor enum rather than a raw
        /// value.
        /// </summary>
        Task<GetStatusLedColorAnswerReceivedEventArgs?> SetStatusLedColorAsync(EagleBoardStatusLedColor statusLedColor);
        Task<GetStatusLedColorAnswerReceivedEventArgs?> GetStatusLedColorAsync();
        Task<GetUsbActiveAnswerReceivedEventArgs?> SetUsbActiveAsync(int index, bool value);
        Task<GetUsbActiveAnswerReceivedEventArgs?> GetUsbActiveAsync(int index);
        /// <summary>
        /// Commands with no data to return, such as the resets, the beep and the serial number or
        /// license writes, report only a bool.
        /// </summary>
        Task<bool> ResetPsuUsbAsync();
        Task<bool> PlayBeepAsync(int duration);
        Task<bool> SetSerialNumberAsync(string serialNumber);
        Task<GetSerialNumberAnswerReceivedEventArgs?> GetSerialNumberAsync();
        Task<bool> SetWindowsLicenseAsync(string windowsLicense);
        Task<GetWindowsLicenseAnswerReceivedEventArgs?> GetWindowsLicenseAsync();
        /// <summary>
        /// Only the last three parameters have defaults (Nr 1, M 1522, Nmean 10), so every call
        /// must supply UnixTS and the six paired values. To change Nmean alone, use a named
        /// argument such as Nmean: 20. Passed by position, it would also need Nr and M written out.
        /// </summary>
        Task<bool> SetLightParametersAsync(
            int UnixTS,
            int Ndark1,
            int Ndark2,
            int Tdark1,
            int Tdark2,
            int Eoffs1,
            int Eoffs2,
            int Nr = 1,
            int M = 1522,
            int Nmean = 10);
        Task<GetLightParametersAnswerReceivedEventArgs?> GetLightParametersAsync();
        /// <summary>
        /// StartFirmwareUpdate is the only method here that is synchronous and void, so it returns
        /// no task to await and no result.
        /// </summary>
        void StartFirmwareUpdate();
        Task<GetInclinationAnswerReceivedEventArgs?> GetInclinationAsync();
        Task<GetCompassAnswerReceivedEventArgs?> GetCompassAsync();
        /// <summary>
        /// The motion sensitivity methods are declared without ?, so nullable analysis treats their
        /// answer as always present, unlike the other getters.
        /// </summary>
        Task<GetMotionSensitivityAnswerReceivedEventArgs> SetMotionSensitivityAsync(int accelerationThreshold, int maxDuration);
        Task<GetMotionSensitivityAnswerReceivedEventArgs> GetMotionSensitivityAsync();
        Task<GetMotionAnswerReceivedEventArgs?> GetMotionAsync();
        Task<bool> ResetUSBHUBAsync();
        /// <summary>
        /// The threshold offset is set on its own and reports only a bool, not a sensitivity
        /// answer.
        /// </summary>
        Task<bool> SetMotionSensitivityOffsetAsync(int accelerationThresholdOffset);
        Task<GetAccelerationAnswerReceivedEventArgs?> GetAccelerationAsync();
        /// <summary>
        /// SetNetworkModeAsync and SetStaticNetworkSettingsAsync return their getters' answer
        /// types, while SetEthernetEnableAsync returns only a bool. Each takes a trailing save
        /// flag.
        /// </summary>
        Task<bool> SetEthernetEnableAsync(bool bEnabled,bool bSave);
        Task<GetEthernetEnabledAnswerReceivedEventArgs?> GetEthernetEnableAsync();
        Task<GetDHCPAnswerReceivedEventArgs?> SetNetworkModeAsync(bool isDHCP,bool Save);
        Task<GetDHCPAnswerReceivedEventArgs?> GetNetworkModeAsync();
        /// <summary>
        /// The NetworkAddresses value selects which address the string applies to, and the same
        /// selector picks what the getter reads.
        /// </summary>
        Task<GetNetworkAnswerReceivedEventArgs?> SetStaticNetworkSettingsAsync(NetworkAddresses addrtype, string address,bool bSave);
        Task<GetNetworkAnswerReceivedEventArgs?> GetStaticNetworkSettingsAsync(NetworkAddresses addrtype);
        Task<bool> SetSaveStorageAsync(bool factoryCalibrationsave,bool reboot);
        Task<GetNucStatusAnswerReceivedEventArgs?> GetNucStatusAsync();
        Task<bool> SetNucPowerButtonAsync(int time_ms);
        /// <summary>
        /// G bias and compass calibration are split into separate start, stop and save calls. The
        /// interface does not enforce any order, so callers must sequence them.
        /// </summary>
        Task<bool> StartGBiasCalcAsync();
        Task<bool> SaveGBiasValuesAsync();
        Task<bool> StartCompassCalibrationAsync();
        Task<bool> StopCompassCalibrationAsync();
        Task<bool> SaveCompassCalibrationAsync();
        Task<int> GetCompassCalibrationQualityAsync();
      
        /// <summary>
        /// These are synchronous read-write properties rather than Task methods, so getting or
        /// setting them cannot await a board answer.
        /// </summary>
        bool isCalibrationEnabled { get; set; }
        bool isMotionCalibrationEnabled { get; set; }
        Task<GetInclinometerCalibrationDataAnswerReceivedEventArgs?> GetInclinometerCalibrationCoefficientsAsync();
        /// <summary>
        /// The coefficients go in as a double array whose length the signature does not fix.
        /// </summary>
        Task<bool> SetInclinometerCalibrationCoefficientsAsync(double[] coeffs);
        /// <summary>
        /// measures is an int count, and the result uses the same acceleration answer type as
        /// GetAccelerationAsync.
        /// </summary>
        Task<GetAccelerationAnswerReceivedEventArgs?> GetInclinometerRawMeasureAsync(int measures);
        /// <summary>
        /// Returns a bare bool, so a false result looks the same as an absent answer, unlike the
        /// nullable getters.
        /// </summary>
        Task<bool> GetInclinometerCalibrationEnabledAsync();
        Task<bool> SetInclinometerCalibrationEnabledAsync(bool Enabled);
        /// <summary>
        /// Single ports are addressed through EagleIOPorts, while GetIOAllPortsAsync reads all of
        /// them in one call.
        /// </summary>
        Task<bool> SetIOPortAsync(EagleIOPorts port, bool val);
        Task<GetIOPortAnswerReceivedEventArgs?> GetIOPortAsync(EagleIOPorts port);
        Task<GetIOAllPortsAnswerReceivedEventArgs?> GetIOAllPortsAsync();
        /// <summary>
        /// Input and output configuration both take an isNC flag, while the event and pulse values
        /// are plain ints.
        /// </summary>
        Task<bool> SetInputPortConfigurationAsync(EagleInputPortAction inAction, int setOnEvent, int resetOnEvent, bool isNC);
        Task<GetInputPortConfigurationAnswerReceivedEventArgs?> GetInputPortConfigurationAsync();
        Task<bool> SetOutputPortConfigurationAsync(EagleOutputPortMode mode, int pulseDuration, int pulseRepetitions, bool isNC);
        Task<GetOutputPortConfigurationAnswerReceivedEventArgs?> GetOutputPortConfigurationAsync();
    }
}
