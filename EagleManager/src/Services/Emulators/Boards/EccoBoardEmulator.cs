/*
 * Imitates a board service entirely in memory. Connecting and disconnecting only flip IsConnected
 * and raise the matching event, and calibration and LED calls report success. A sensor query
 * builds fixed readings, adds a computed dew point, then both raises them through
 * GetSensorsDataAnswerReceived and returns them.
 */
using EagleManager.Contracts.Services;
using System;
using System.Threading.Tasks;

namespace EagleManager.Services.Emulators.Boards
{
    public class EccoBoardEmulator : IEccoBoardService
    {
        public int ConnectionTimeout { get; set; }
        public bool IsConnected { get; private set; }
        public string PortName { get => "EMULATOR"; }

        public event EventHandler<GetSensorsDataAnswerReceivedEventArgs> GetSensorsDataAnswerReceived;
        public event EventHandler Connected;
        public event EventHandler<string> DataReceived;
        public event EventHandler Disconnected;

        public Task<bool> CalibrateAsync()
        {
            return Task.FromResult(true);
        }

        public void Dispose()
        {
            
        }

        public Task<GetSensorsDataAnswerReceivedEventArgs> GetSensorsDataAsync()
        {
            // Readings are the same on every call, and Status sets three temperature error flags
            // at once.
            GetSensorsDataAnswerReceivedEventArgs data = new()
            {
                SerialNumber = "ECCO20001",
                AmbientTemperature = 22.5,
                AmbientHumidity = 47.2,
                AmbientPressure = 967,
                Status = EccoBoardError.Temperature7 | EccoBoardError.Temperature6 | EccoBoardError.Temperature5
            };

            data.DewPointTemperature = GetDewPointTemperature(data.AmbientTemperature, data.AmbientHumidity);

            // Handlers get the same instance the task returns, so a handler that changes it alters
            // the caller's result.
            GetSensorsDataAnswerReceived?.Invoke(this, data);

            return Task.FromResult(data);
        }

        public void SendCommand(string commandText)
        {
            // Echoes the command text back as if the board had answered with it.
            DataReceived?.Invoke(this, commandText);
        }

        public Task<bool> SetStatusLedActiveAsync(bool value)
        {
            return Task.FromResult(true);
        }

        public Task<bool> TryConnectAsync()
        {
            IsConnected = true;
            Connected?.Invoke(this, EventArgs.Empty);
            return Task.FromResult(true);
        }

        public void Disconnect()
        {
            IsConnected = false;
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        private static double GetDewPointTemperature(double temperature, double humidity)
        {
            // Es is saturation vapour pressure in hPa for a temperature in °C, and Ed is the
            // actual pressure with humidity as a percentage. The return line turns Ed back into a
            // temperature. For 22.5 and 47.2: Es ≈ 27.2, Ed ≈ 12.84, ln Ed ≈ 2.553, dew point ≈
            // 10.7.
            var Es = 6.11 * Math.Pow(10, (7.5 * temperature / (237.7 + temperature)));
            var Ed = humidity * Es * 0.01;
            return (237.7 * (Math.Log(Ed))-430.22) / (19.08 - (Math.Log(Ed)));
        }
    }
}
