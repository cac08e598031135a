/*
 * Extends the common port contract with input settings, a polarity flag and a mode plus set and
 * reset port values held as doubles.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IInputPortDataService : IPortDataService  , INotifyPropertyChanged
{
    double Mode { get; set; }
    double setPorts { get; set; }
    double resetPorts { get; set; }
    bool PolarityNC { get; set; }
}
