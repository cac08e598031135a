/*
 * Holds a firmware alert record for one device type: a timestamp, the notified firmware string and
 * an enable flag.
 */
using System.ComponentModel;

using EagleManager.Extensions;

namespace EagleManager.Contracts.Services.Entities;

public interface IFwAlertDataService : INotifyPropertyChanged
{    
    System.DateTime Timestamp { get; set; }
    string NotifiedFW { get; set; }

    bool IsAlertEnabled { get; set; }

    JALLETIXType Device { get; }
}
