/*
 * Runs a request/answer protocol over a serial port for a board whose commands, framing and probe
 * come from a subclass. Connecting tries a remembered port first, then USB serial ports found
 * through WMI, and keeps a port only if the subclass's scan finishes within ConnectionTimeout.
 * Incoming characters are framed between AnswerBegin and AnswerEnd, raised as DataReceived, and
 * matched by answer code to a CommandInfo. SendCommandAsync lets one request wait at a time: it
 * takes the semaphore, records the awaited command in _waitedAnswer and arms a 500 ms timer, and
 * the answer, timer, failed connect or Disconnect then completes the task, clears the record and
 * releases the semaphore.
 */
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;

using EagleManager.Contracts.Services;
using EagleManager.Data;

namespace EagleManager.Services.Boards;

/// <summary>
/// TCommand is the board's command enum; subclasses supply the framing characters, the scan run
/// while connecting, the port factory and the CommandInfos table.
/// </summary>
public abstract class SerialBoard<TCommand> : ISerialBoardService, IDisposable where TCommand : struct, Enum
{
    #region EventHandlers
    public event EventHandler? Connected;
    public event EventHandler<string>? DataReceived;
    public event EventHandler? Disconnected;
    #endregion

    #region Properties
    public int ConnectionTimeout { get; set; }
    /// <summary>
    /// Reading this has a side effect: if the port is closed after a successful connect,
    /// Disconnected is raised and _wasConnected cleared, so later reads just return false.
    /// </summary>
    public bool IsConnected
    {
        get
        {
            if (_serialPort.IsOpen) return true;
            if (_wasConnected)
            {
                _wasConnected = false;
                Disconnected?.Invoke(this, EventArgs.Empty);
            }

            return false;
        }
    }

    public string? PortName => _serialPort?.PortName;

    /// <summary>
    /// Keyed by AnswerCode, so two entries sharing an answer code make ToDictionary throw;
    /// ParseAnswer looks up every framed answer here.
    /// </summary>
    private readonly IReadOnlyDictionary<string, CommandInfo> _commandInfos;
    protected IEnumerable<CommandInfo> CommandInfos
    {
        init => _commandInfos = value.ToDictionary(c => c.AnswerCode);
    }
    #endregion

    #region Instance Members
    /// <summary>
    /// Set only by a successful connect; IsConnected, SendCommand and Disconnect check and clear it
    /// before raising Disconnected.
    /// </summary>
    private bool _wasConnected;
    /// <summary>
    /// The single pending request, set by SendCommandAsync and cleared by whichever path completes
    /// its task and releases _semaphore.
    /// </summary>
    private WaitedAnswer? _waitedAnswer;

    private readonly ILogService _logService;

    private SerialPort _serialPort = new();
    private readonly SemaphoreQueue _semaphore = new(1, 1);
    /// <summary>
    /// Holds the characters of the current frame; cleared on each AnswerBegin and before each
    /// connection attempt.
    /// </summary>
    private readonly StringBuilder _stringBuilder = new(256);
    private readonly Timer _timeoutTimer;

    protected SerialBoard(int connectionTimeout, ILogService logService)
    {
        ConnectionTimeout = connectionTimeout;
        _logService = logService;
        // Created with no due time; SendCommandAsync arms it for each request.
        _timeoutTimer = new Timer(OnTimeoutTimerElapsed);
    }

    private async Task<bool> TryConnectToPort(string portName, int comPortBaudRate)
    {
        try
        {
            _stringBuilder.Clear();

            _serialPort = CreateSerialPort(portName, comPortBaudRate);
            // Eagle5 and Eagle6 get 500 ms read and write timeouts, other models 1000 ms.
            _serialPort.ReadTimeout = Eagle.Model is EagleModel.Eagle5 or EagleModel.Eagle6 ? 500 : 1000;
            _serialPort.WriteTimeout = Eagle.Model is EagleModel.Eagle5 or EagleModel.Eagle6 ? 500 : 1000;
            _serialPort.DataReceived += OnSerialPortDataReceived;
            _serialPort.Open();
            _serialPort.DiscardInBuffer();

            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            // The scan races a ConnectionTimeout delay and counts only if it wins without
            // faulting; with ConnectionTimeout 3000, a scan ending after 120 ms connects, while
            // one still waiting at 3000 ms fails the port.
            Task scanTask = ScanMethod();
            Task completedTask = await Task.WhenAny(scanTask, Task.Delay(ConnectionTimeout));
            sw.Stop();

            if (ReferenceEquals(completedTask, scanTask) && scanTask.IsCompletedSuccessfully)
            {
                _logService.Write($"Serial port {portName} found after {sw.ElapsedMilliseconds} ms", GetType().Name);
                _wasConnected = true;
                Connected?.Invoke(this, EventArgs.Empty);

                return true;
            }

            _logService.Write($"Serial port {portName} timed out after {sw.ElapsedMilliseconds} ms", GetType().Name);
            // A scan request may still be pending; it is completed with null rather than an
            // exception and the semaphore freed, so the next port's scan can send commands.
            lock (_timeoutTimer)
            if (_waitedAnswer is not null)
            {
                _timeoutTimer.Change(-1, -1);
                _waitedAnswer.Value.Tcs.SetResult(null);
                _waitedAnswer = null;
                _semaphore.Release();
            }
                
            _serialPort.Close();
        }
        catch (UnauthorizedAccessException)
        {
            _logService.Write($"Serial port {portName} already connected", GetType().Name);
        }
        catch (Exception ex)
        {
            _logService.Write($"Unable to connect to serial port {portName}: {ex.Message}", GetType().Name);
        }

        // Every failed attempt leaves this name, which PortName then reports.
        _serialPort.PortName = "NotFound";
        return false;
    }

    public async Task<bool> TryConnectAsync()
    {
        if (IsConnected) return true;

        // The stored port and speed are tried first; enumeration only runs if that attempt fails.
        if (Eagle.comPortSpeed != 0 & Eagle.comPortName != null && Eagle.comPortName.Length > 0)
        {
            if (await TryConnectToPort(Eagle.comPortName, Eagle.comPortSpeed)) return true;
        }

        string[] portNames = SerialPort.GetPortNames();
        List<string> validComPorts = new();
        IEnumerable<string>? connectedDevices  =null;
        try
        {
            // Lists Plug and Play devices whose caption contains "(COM"; if the query throws, the
            // list stays null and no further ports are tried.
            connectedDevices = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'").Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString()!);
        }
        catch (Exception)
        {
        }

        if (connectedDevices is not null)
        {
            foreach (string device in connectedDevices)
            {
                // Only "USB Serial Port" captions count; "USB Serial Port (COM12)" yields "COM12",
                // and COM0 never matches because the first digit must be 1-9.
                if (device.Contains("USB Serial Port"))
                {
                    const string pattern = @"COM[1-9][0-9]*";
                    Match match = Regex.Match(device, pattern, RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        validComPorts.Add(match.Value);
                    }
                }
            }
        }

        foreach (string portName in validComPorts)
        {
            // Each candidate uses the stored speed, and the first port whose scan succeeds is
            // kept.
            if (await TryConnectToPort(portName, Eagle.comPortSpeed)) return true;
        }

        _serialPort.PortName = "NotFound";
        return false;
    }

    public void Disconnect()
    {
        // Only a port that had connected is closed, so a repeated call returns at once.
        if (!_wasConnected) return;

        _wasConnected = false;

        try
        {
            _serialPort.Close();
            _logService.Write($"Serial port {_serialPort.PortName} disconnected", GetType().Name);
        }
        catch (IOException ex)
        {
            _logService.Write($"Serial port {_serialPort.PortName} could not be disconnected: {ex.Message}", GetType().Name);
        }

        // A request still waiting fails with InvalidOperationException and the semaphore is freed,
        // so its caller does not hang.
        if (_waitedAnswer is not null)
        {
            _timeoutTimer.Change(-1, -1);
            _waitedAnswer.Value.Tcs.SetException(new InvalidOperationException($"Serial port {_serialPort.PortName} disconnected"));
            _waitedAnswer = null;
            _semaphore.Release();
        }

        Disconnected?.Invoke(this, EventArgs.Empty);
    }


    /// <summary>
    /// Reads one character at a time; markers are never stored, a frame is delivered at AnswerEnd,
    /// and the buffer is reset only at AnswerBegin.
    /// </summary>
    private void OnSerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        try
        {
            while (_serialPort.BytesToRead > 0)
            {
                var c = (char)_serialPort.ReadChar();
                if (c == AnswerBegin || c == AnswerEnd)
                {
                    if (c == AnswerEnd)
                    {
                        var data = _stringBuilder.ToString();
                        DataReceived?.Invoke(this, data);
                        ParseAnswer(data);
                    }
                    if (c == AnswerBegin) _stringBuilder.Clear();
                }
                else
                {
                    _stringBuilder.Append(c);
                }
            }
        }
        catch (TimeoutException)
        {
            _logService.Write("OnSerialPortDataReceived timeout", GetType().Name);
        }
    }

    private void ParseAnswer(string data)
    {
        // An answer is a code, optionally followed by ';'-separated fields, with trailing '!'
        // trimmed: "AB;1;2!" gives code "AB" and fields ["1","2"], while "AB!" gives code "AB" and
        // no fields.
        int separator = data.IndexOf(';');
        bool hasSeparator = separator >= 0;
        string code = hasSeparator ? data.Substring(0, separator) : data.TrimEnd('!');
        if (_commandInfos.TryGetValue(code, out CommandInfo? commandInfo))
        {
            string[] strings = hasSeparator ? data.Remove(0, separator + 1).TrimEnd('!').Split(';') : Array.Empty<string>();

            try
            {
                // A missing parser yields null; the pending request completes only if this
                // answer's Command equals the awaited one, and other known answers are parsed and
                // dropped.
                object? result = commandInfo.AnswerParser?.Invoke(strings);
                if (_waitedAnswer is not null && EqualityComparer<TCommand>.Default.Equals(_waitedAnswer.Value.Command, commandInfo.Command))
                {
                    _timeoutTimer.Change(-1, -1);
                    _waitedAnswer.Value.Tcs.SetResult(result);
                    _waitedAnswer = null;
                    _semaphore.Release();
                }
            }
            catch (Exception ex)
            {
                if (Eagle.Model != EagleModel.Eagle4) _logService.Write(ex, GetType().Name);
                if (_waitedAnswer is not null && EqualityComparer<TCommand>.Default.Equals(_waitedAnswer.Value.Command, commandInfo.Command))
                {
                    _timeoutTimer.Change(-1, -1);
                    _waitedAnswer.Value.Tcs.SetException(ex);
                    _waitedAnswer = null;
                    _semaphore.Release();
                }
            }
        }
        else
        {
            // An unknown code fails any pending request, whatever command it awaited.
            if (Eagle.Model != EagleModel.Eagle4)
            {
                if (_waitedAnswer is not null) _logService.Write($"\"{code}\" could not be identified. Message: \"{data}\". Command: \"{_waitedAnswer.Value.Command.ToString()}\"", GetType().Name);
            }
            if (_waitedAnswer is not null)
            {
                _timeoutTimer.Change(-1, -1);
                _waitedAnswer.Value.Tcs.SetException(new InvalidOperationException($"\"{code}\" could not be identified. Message: \"{data}\""));
                _waitedAnswer = null;
                _semaphore.Release();
            }
        }
    }

    protected abstract char AnswerBegin { get; }
    protected abstract char AnswerEnd { get; }

    /// <summary>
    /// Writes without waiting for an answer; an InvalidOperationException from the port marks the
    /// board disconnected, raises Disconnected, then is rethrown.
    /// </summary>
    public void SendCommand(string commandText)
    {
        try
        {
            _serialPort.Write(commandText);
        }
        catch (InvalidOperationException)
        {
            if (_wasConnected)
            {
                _wasConnected = false;
                Disconnected?.Invoke(this, EventArgs.Empty);
            }

            throw;
        }
    }

    /// <summary>
    /// If no matching answer comes in time, the request fails with a TimeoutException and the
    /// semaphore is released for the next command.
    /// </summary>
    private void OnTimeoutTimerElapsed(object? pm)
    {
        // TryConnectToPort may give up on the same request at the same time.
        lock (_timeoutTimer)
        if (_waitedAnswer is not null)
        {
            _logService.Write($"Serial port timeout, expected answer to {_waitedAnswer.Value.Command}", GetType().Name);
            var waitedAnswer = _waitedAnswer.Value;
            _waitedAnswer = null;
            _semaphore.Release();
            // Failed only once cleared, as its waiter may go on to send the next command.
            waitedAnswer.Tcs.SetException(new TimeoutException($"No answer to {waitedAnswer.Command}"));
        }
        else
        {
            _logService.Write("Serial port timeout, but no answer was expected", GetType().Name);
        }
    }

    /// <summary>
    /// The answer object is cast to T, so the command's AnswerParser must return a T.
    /// </summary>
    protected async Task<T> SendCommandAsync<T>(TCommand command, string commandText, bool isUrgent = false)
    {
        await _semaphore.WaitAsync(isUrgent);

        var tcs = new TaskCompletionSource<object?>();
        // Recorded before the write, so an answer arriving during it can still match.
        _waitedAnswer = new WaitedAnswer(command, tcs);
        try
        {
            SendCommand(commandText);
            _timeoutTimer.Change(500, -1);
        }
        catch (Exception ex) when (ex is InvalidOperationException or TimeoutException)
        {
            // A failed write frees the slot and rethrows; the timer may not have been armed yet,
            // and disarming it is harmless.
            _timeoutTimer.Change(-1, -1);
            _waitedAnswer = null;
            _semaphore.Release();

            throw;
        }

        return (T)(await tcs.Task)!;
    }
    #endregion

    #region Abstract Members
    protected abstract Func<Task> ScanMethod { get; }
    protected abstract SerialPort CreateSerialPort(string portName, int baudrate);
    #endregion

    #region IDisposable
    /// <summary>
    /// When disposing, Disconnect runs first to fail any pending request, then the port and
    /// semaphore are disposed; from the finalizer only the pending record is dropped.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!_disposedValue)
        {
            if (disposing)
            {
                Disconnect();
                _serialPort.Dispose();
                _semaphore.Dispose();
            }

            _waitedAnswer = null;
            _disposedValue = true;
        }
    }

    ~SerialBoard()
    {
        // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
        Dispose(disposing: false);
    }

    public void Dispose()
    {
        // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in der Methode "Dispose(bool disposing)" ein.
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    private bool _disposedValue;
    #endregion

    #region SubTypes
    /// <summary>
    /// AnswerCode is matched against the code part of an answer, and AnswerParser turns that
    /// answer's fields into the request's result.
    /// </summary>
    protected record CommandInfo(TCommand Command, string Code, string AnswerCode, Func<string[], object?>? AnswerParser = null);

    /// <summary>
    /// Pairs the awaited command with the completion source that SendCommandAsync awaits.
    /// </summary>
    private readonly record struct WaitedAnswer(TCommand Command, TaskCompletionSource<object?> Tcs);
    #endregion
}
