/*
 * Drives a serial sensor board whose requests are framed by '#' and '!'. The command table pairs
 * each command with its request code, an expected answer text and a parser. The scan hook requests
 * sensor data, and both parsers turn the answer fields into readings. Each parser strips a
 * three-character tag from every field, scales hundredths, replaces readings whose status flag is
 * set with NaN and derives the dew point. It then raises GetSensorsDataAnswerReceived and returns
 * the same arguments object.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;
using EagleManager.Contracts.Services;

namespace EagleManager.Services.Boards;

public class EccoBoard : SerialBoard<EccoBoardCommand>, IEccoBoardService
{
    protected override char AnswerBegin => '#';

    protected override char AnswerEnd => '!';

    protected override Func<Task> ScanMethod => async () => await GetSensorsDataAsync();

    public EccoBoard(ILogService logService) : base(1000, logService)
    {
        // Three entries share GetSensorsData: an "ECCO" answer goes to the eight-field parser,
        // "ECCO2" to the eleven-field parser, and "GW" yields null.
        CommandInfos =
        [
            new(EccoBoardCommand.Calibrate, "CA", "CAOK", _ => true),
            new(EccoBoardCommand.SetStatusLedActive, "SL", "SLOK", _ => true),
            new(EccoBoardCommand.GetSensorsData, "GW", "ECCO", ParseGetSensorsData1Answer),
            new(EccoBoardCommand.GetSensorsData, "GW", "ECCO2", ParseGetSensorsDataAnswer),
            new(EccoBoardCommand.GetSensorsData, "GW", "GW", _ => null)
        ];
    }

    /// <summary>
    /// The baudrate argument is ignored; the port always opens at 9600 baud, no parity, 8 data
    /// bits, one stop bit.
    /// </summary>
    protected override SerialPort CreateSerialPort(string portName, int baudrate = 9600)
        => new(portName, 9600, Parity.None, 8, StopBits.One);

    public Task<bool> CalibrateAsync() => SendCommandAsync<bool>(EccoBoardCommand.Calibrate, "#CA!", true);

    /// <summary>
    /// Convert.ToInt32 turns the flag into 1 or 0, so true sends "#SL;1!".
    /// </summary>
    public Task<bool> SetStatusLedActiveAsync(bool value)
        => SendCommandAsync<bool>(EccoBoardCommand.SetStatusLedActive, $"#SL;{Convert.ToInt32(value)}!", false);

    public Task<GetSensorsDataAnswerReceivedEventArgs> GetSensorsDataAsync()
        => SendCommandAsync<GetSensorsDataAnswerReceivedEventArgs>(EccoBoardCommand.GetSensorsData, "#GW!", false);

    public event EventHandler<GetSensorsDataAnswerReceivedEventArgs> GetSensorsDataAnswerReceived;

    private object ParseGetSensorsData1Answer(string[] parameters)
    {
        // Any field count other than exactly eight throws before any field is parsed.
        if (parameters.Length != 8)
        {
            throw new ArgumentException("Invalid parameters amount");
        }

        // Field 1 is not read in this format, and every field read loses its first three
        // characters.
        var fv = parameters[0][3..];
        // The cast through ushort keeps only the low 16 bits, so 65537 becomes status 1.
        var st = (EccoBoardError)(ushort)int.Parse(parameters[2][3..]);
        var sht_temp = int.Parse(parameters[3][3..]);
        var sht_hum = int.Parse(parameters[4][3..]);
        var temp7 = int.Parse(parameters[5][3..]);
        var temp6 = int.Parse(parameters[6][3..]);
        var temp5 = int.Parse(parameters[7][3..]);

        // Raw values are hundredths, so 2345 becomes 23.45; this format has no pressure field, so
        // pressure is always NaN.
        var answerArgs = new GetSensorsDataAnswerReceivedEventArgs
        {
            FirmwareVersion = fv,
            Status = st,
            AmbientTemperature = st.HasFlag(EccoBoardError.Shtc1Temp) ? double.NaN : Round(sht_temp * 1E-2),
            AmbientHumidity = st.HasFlag(EccoBoardError.Shtc1Hum) ? double.NaN : Round(sht_hum * 1E-2),
            AmbientPressure = double.NaN,
            Port5Temperature = st.HasFlag(EccoBoardError.Temperature5) ? double.NaN : Round(temp5 * 1E-2),
            Port6Temperature = st.HasFlag(EccoBoardError.Temperature6) ? double.NaN : Round(temp6 * 1E-2),
            Port7Temperature = st.HasFlag(EccoBoardError.Temperature7) ? double.NaN : Round(temp7 * 1E-2),
        };
        // A NaN temperature or humidity makes the dew point NaN as well.
        answerArgs.DewPointTemperature = GetDewPointTemperature(answerArgs.AmbientTemperature, answerArgs.AmbientHumidity);

        // Handlers run synchronously before the parsed object is returned.
        GetSensorsDataAnswerReceived?.Invoke(this, answerArgs);

        return answerArgs;
    }

    private object ParseGetSensorsDataAnswer(string[] parameters)
    {
        // Field 10 is counted here but never read.
        if (parameters.Length != 11)
        {
            throw new ArgumentException("Invalid parameters amount");
        }

        var fv = parameters[0][3..];
        var ls = int.Parse(parameters[1][3..]);
        var sn = parameters[2][3..];
        var st = (EccoBoardError)(ushort)int.Parse(parameters[3][3..]);
        var sht_temp = int.Parse(parameters[4][3..]);
        var sht_hum = int.Parse(parameters[5][3..]);
        var lps_press = int.Parse(parameters[6][3..]);
        var temp7 = int.Parse(parameters[7][3..]);
        var temp6 = int.Parse(parameters[8][3..]);
        var temp5 = int.Parse(parameters[9][3..]);

        // Pressure is set to NaN when the Shtc1 flag is set, not on a separate pressure flag.
        var answerArgs = new GetSensorsDataAnswerReceivedEventArgs
        {
            FirmwareVersion = fv,
            Ls = ls,
            SerialNumber = sn,
            Status = st,
            AmbientTemperature = st.HasFlag(EccoBoardError.Shtc1Temp) ? double.NaN : Round(sht_temp * 1E-2),
            AmbientHumidity = st.HasFlag(EccoBoardError.Shtc1Hum) ? double.NaN : Round(sht_hum * 1E-2),
            AmbientPressure = st.HasFlag(EccoBoardError.Shtc1) ? double.NaN : Round(lps_press * 1E-2),
            Port5Temperature = st.HasFlag(EccoBoardError.Temperature5) ? double.NaN : Round(temp5 * 1E-2),
            Port6Temperature = st.HasFlag(EccoBoardError.Temperature6) ? double.NaN : Round(temp6 * 1E-2),
            Port7Temperature = st.HasFlag(EccoBoardError.Temperature7) ? double.NaN : Round(temp7 * 1E-2),
        };
        answerArgs.DewPointTemperature = GetDewPointTemperature(answerArgs.AmbientTemperature, answerArgs.AmbientHumidity);

        GetSensorsDataAnswerReceived?.Invoke(this, answerArgs);

        return answerArgs;
    }

    /// <summary>
    /// Math.Round uses banker's rounding by default, so 0.125 becomes 0.12.
    /// </summary>
    private static double Round(double value)
    {
        return Math.Round(value, 2);
    }

    /// <summary>
    /// For T = 20 and H = 50: d ≈ 23.35, x ≈ 11.67 and Ln(x) ≈ 2.457, so Tr ≈ 153.8 / 16.62 ≈ 9.25.
    /// A humidity of 0 gives Log(0) as negative infinity, so the result is NaN.
    /// </summary>
    private static double GetDewPointTemperature(double temperature, double humidity)
    {
        // d = 6.11 * 10.00 ^ (7.5 * T / (237.7 + T)) (6.11, 7.5 and 237.7 are empirical constants)
        var d = 6.11 * Math.Pow(10, 7.5 * temperature / (237.7 + temperature));

        // x = H * d / 100 (x is the actual vapour pressure)
        var x = humidity * d * 1E-2;

        //Tr = (237.7 * LN(x) - 430.22) / (19.08 - LN(x)) (Tr is the dew point temperature)
        return Round((237.7 * Math.Log(x) - 430.22) / (19.08 - Math.Log(x)));
    }
}
