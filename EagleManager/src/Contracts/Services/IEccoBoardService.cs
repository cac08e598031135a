/*
 * Declares the Ecco board contract: a sensors-data getter with a matching event, plus calibrate
 * and status-LED commands returning bool.
 */
using EagleManager.Communication.Events;

namespace EagleManager.Contracts.Services
{

    public interface IEccoBoardService : ISerialBoardService, IDisposable
    {
        event EventHandler<GetSensorsDataAnswerReceivedEventArgs>? GetSensorsDataAnswerReceived;
        Task<bool> CalibrateAsync();
        Task<bool> SetStatusLedActiveAsync(bool value);
        Task<GetSensorsDataAnswerReceivedEventArgs?> GetSensorsDataAsync();
    }
}
