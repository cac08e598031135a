/*
 * Holds per-device data under a read-only serial: a timestamp and two settable COM strings, one
 * public and one private.
 */
using System.ComponentModel;

namespace EagleManager.Contracts.Services.Entities;

public interface IJalletixDeviceDataService : INotifyPropertyChanged
{
    string Serial { get; }
    System.DateTime Timestamp { get; set; }
    string PublicCom { get; set; }
    string PrivateCom { get; set; }
}
