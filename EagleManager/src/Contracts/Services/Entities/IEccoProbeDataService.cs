/*
 * Describes a numbered probe whose temperature target can be turned on or off, with a delta
 * bounded by read-only limits and a settable heat factor.
 */
using System.ComponentModel;

using EagleManager.Models;

namespace EagleManager.Contracts.Services.Entities;

public interface IEccoProbeDataService : INotifyPropertyChanged
{
    int Id { get; }
    bool HasTemperatureTarget { get; set; }
    double TemperatureTarget { get; set; }
    double TemperatureDelta { get; set; }
    double TemperatureDeltaMin { get; }
    double TemperatureDeltaMax { get; }

    double HeatFactor { get; set; }
}
