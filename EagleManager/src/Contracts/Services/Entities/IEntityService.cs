/*
 * Looks up the bindable data service for each kind of hardware entity. Ports, eyes and probes are
 * found by typed identifier, devices by serial string, firmware alerts by device type, and the
 * ghost and dark-mode services need no key.
 */
using EagleManager.Contracts.Services;
using EagleManager.Extensions;
using EagleManager.Services.Entities;

namespace EagleManager.Contracts.Services.Entities;

public interface IEntityService
{
    ICurrentPortDataService GetCurrentPortDataService(CurrentPortId id);

    IVoltagePortDataService GetVoltagePortDataService(VoltagePortId id);

    IUsbPortDataService GetUsbPortDataService(UsbId id);
    IOutputPortDataService GetOutputPortDataService(OutputPortId id);

    IInputPortDataService GetInputPortDataService(InputPortId id);

    /// <summary>
    /// Probes are keyed by the voltage port identifier, not by an identifier type of their own.
    /// </summary>
    IEccoProbeDataService GetEccoProbeDataService(VoltagePortId id);

    IEyeDataService GetEyeDataService(EyeId id);

    IJalletixDeviceDataService GetJalletixDeviceDataService(string serial);

    IGhostDataService GetGhostDataService();

    IDarkModeDataService GetDarkModeDataService();

    /// <summary>
    /// Takes away a single device's service. ClearJalletixDevicesDataServices takes away all of them.
    /// </summary>
    void RemoveJalletixDeviceDataService(string serial);
    void ClearJalletixDevicesDataServices();
    /// <summary>
    /// Firmware alert services are keyed by device type rather than by serial.
    /// </summary>
    IFwAlertDataService GetFwAlertDataService(JALLETIXType device);
}
