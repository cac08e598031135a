/*
 * Extends the common port contract with an output voltage setting and a remember-choice flag.
 */
using System.ComponentModel;

namespace EagleManager.Contracts.Services.Entities;

public interface IVoltagePortDataService : IPortDataService, INotifyPropertyChanged
{
    bool RememberChoice { get; set; }
    double VoltageSetting { get; set; }
}
