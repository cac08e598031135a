/*
 * Describes a port with an adjustable current limit bounded by read-only minimum and maximum
 * values, and raises property-change notifications.
 */
using System.ComponentModel;

namespace EagleManager.Contracts.Services.Entities;


public interface ICurrentPortDataService : IPortDataService, INotifyPropertyChanged
{
    double CurrentLimit { get; set; }
    double CurrentLimitMin { get; }
    double CurrentLimitMax { get; }   
    int Column2x2 { get; }
}
