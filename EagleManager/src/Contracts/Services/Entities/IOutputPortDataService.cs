/*
 * Extends the common port contract with output settings: active and polarity flags, and a mode,
 * pulse count and pulse duration held as doubles.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IOutputPortDataService : IPortDataService, INotifyPropertyChanged
{
    bool isActive { get; set; }
    bool PolarityNA { get; set; }
    double Mode { get; set; }
    double numOfPulses { get; set; }
    double PulseDuration { get; set; }
}
