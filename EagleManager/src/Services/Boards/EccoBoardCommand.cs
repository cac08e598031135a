/*
 * Lists three Ecco board commands, valued 0 to 2 in declaration order.
 */
using EagleManager.MVVM;
using EagleManager.MVVM.Models;
using System.IO.Ports;


namespace EagleManager.Services.Boards
{
    public enum EccoBoardCommand
    {
        Calibrate, SetStatusLedActive, GetSensorsData
    }

}
