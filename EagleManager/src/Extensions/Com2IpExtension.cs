/*
 * Bridges a serial port to an HTTP device. A background thread reads one line at a time from the
 * port, strips its whitespace and sends it as a jreq body to ajax.php at the configured IP. It
 * writes the reply back to the port, or a timeout JSON after five failed attempts. The constructor
 * opens the port and starts the thread. Stop clears the loop flag and drops the read timeout so
 * the thread wakes and can be joined, then closes the port, and Start reopens it with a new
 * thread. sendREST is a one-shot static variant that returns the reply instead.
 */
using EagleManager.Contracts.Services;
using System.IO.Ports;

namespace EagleManager.Extensions
{
    public class Com2IpExtension
    {
        #region Private Fields

        private readonly ILogService _logService;
        private string _comPort;
        private string _ip;
        private SerialPort _virtualSerialPort;
        private Thread _comThread;
        /// <summary>
        /// Loop flag for comRxThread. The thread sets it true on entry and Start sets it too; Stop
        /// clears it so the loop ends once its current ReadLine returns or times out.
        /// </summary>
        private bool _bProcess;
        /// <summary>
        /// The constructor creates the first client, and comRxThread replaces it with a new one
        /// after each failed request.
        /// </summary>
        private jalletixWebClient _cli;

        // Default use parameters
        private const int COM_DEFAULT_BAUDRATE = 115200;
        private const int COM_DEFAULT_DATABITS = 8;
        private const StopBits COM_DEFAULT_STOPBITS = StopBits.One;
        private const Handshake COM_DEFAULT_HANDSHAKE = Handshake.None;
        private const int COM_DEFAULT_R_TIMEOUT = 3000;
        private const int COM_DEFAULT_W_TIMEOUT = 3000;
        /// <summary>
        /// This is the total number of attempts per serial line, not extra retries: up to five
        /// requests are made before the timeout JSON is sent back.
        /// </summary>
        private const int WEBSERVER_RETRY_COUNT = 5;

        #endregion Private Fields

        #region Internal Properties

        /// <summary>
        /// Becomes true only after the port is open and the thread has started; it is false after a
        /// failed constructor or after Stop.
        /// </summary>
        internal bool isConnected
        {
            get;
            private set;
        }

        #endregion Internal Properties

        // event handling
        private static void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads and discards whatever text the port that raised the event has buffered.
            SerialPort sp = (SerialPort)sender;
            _ = sp.ReadExisting();
        }

        #region Public Constructors

        public Com2IpExtension(string COMPort, string ipAddr, ILogService logService)
        {
            _comPort = COMPort;
            _ip = ipAddr;
            _logService = logService;

            try
            {
                _cli = new jalletixWebClient(_logService);
                _virtualSerialPort = initCOM(COMPort);
                _comThread = new Thread(comRxThread);
                // The port is opened before the thread starts; on a closed port each ReadLine
                // would throw and only be logged, round after round.
                _virtualSerialPort.Open();
                _comThread.Start();
                isConnected = true;
            }
            catch (Exception e)
            {
                // Any failure above, including a port that cannot be opened, lands here and is
                // logged with the port name.
                isConnected = false;
                _logService.Write(_comPort + " Opening Error. " + e.Message, "Com2IpExtension");
            }
        }

        public void Stop()
        {
            try
            {
                _bProcess = false;
                // With a zero read timeout a blocked ReadLine gives up almost at once with a
                // TimeoutException. The loop then sees the cleared flag and the Join below can
                // return; Start restores 3000 ms.
                _virtualSerialPort.ReadTimeout = 0;
                isConnected = false;
                // The thread is joined before the port is closed, so the port is not closed under
                // a ReadLine or WriteLine still in progress.
                _comThread.Join();

                if (_virtualSerialPort != null)
                {
                    if (_virtualSerialPort.IsOpen)
                    {
                        _virtualSerialPort.Close();
                    }
                }
            }
            catch (Exception e)
            {
                _logService.Write(_comPort + " Closing Error. " + e.Message, "Com2IpExtension");
            }
        }

        public void Start()
        {
            _bProcess = true;
            // A thread cannot be restarted once it has run, so each Start builds a new one.
            _comThread = new Thread(comRxThread);
            _virtualSerialPort.ReadTimeout = COM_DEFAULT_R_TIMEOUT;
            _virtualSerialPort.Open();
            _comThread.Start();
            isConnected = true;
        }

        private void receivedFromNetworkCallback(string ip, string response)
        {
            // When the port is closed, the reply is dropped without logging.
            if (_virtualSerialPort.IsOpen)
            {
                try
                {
                    // WriteLine appends the port's NewLine, left at its default, after the added
                    // carriage return.
                    _virtualSerialPort.WriteLine(response + "\r");
                }
                catch (Exception e)
                {
                    _logService.Write($"{_comPort} - {_ip} Response Error: {e.Message}", "Com2IpExtension");
                    return;
                }
            }
        }

        /// <summary>
        /// The thread runs this whole loop and waits for each web request itself, so Join in Stop
        /// returns only after the loop has exited.
        /// </summary>
        public void comRxThread()
        {
            _bProcess = true;

            while (_bProcess)
            {
                try
                {
                    // Waits up to ReadTimeout for text ending in NewLine. On an idle port this
                    // throws TimeoutException, which the handler below logs, and the loop goes
                    // round again.
                    string jsonCmd = _virtualSerialPort.ReadLine();

                    string url = string.Format("http://{0}/ajax.php", _ip);

                    // This is sent back unchanged if every attempt below fails.
                    string response = "{\"res\":{\"get\":{\"ERROR\":\"TIMEOUT\"}}}";

                    // An empty line sends nothing and writes nothing back.
                    if (jsonCmd.Length > 0)
                    {
                        string req = string.Format("jreq={0}", RemoveWhitespace(jsonCmd));
                        int retryCnt = WEBSERVER_RETRY_COUNT;

                        while (retryCnt > 0)
                        {
                            retryCnt--;

                            try
                            {
                                // Cancellation and HTTP errors rethrown by webAsyncGet reach the
                                // catch below. A WebException is handled inside that method, which
                                // returns the timeout JSON as if the call had succeeded.
                                response = _cli.webAsyncGet(_ip, url, req).GetAwaiter().GetResult();
                                // Setting the counter to zero ends the retry loop after the first
                                // success.
                                retryCnt = 0;
                            }
                            catch (Exception e)
                            {
                                // When every attempt fails, retryCnt goes from 5 down to 0 over
                                // five requests, each followed by a new client and a log line, and
                                // then the timeout JSON is written.
                                _cli = new jalletixWebClient(_logService);
                                _logService.Write("Timeout comRxThread  EX0 Occurred on " + _comPort + ": " + e.Message, "Com2IpExtension");
                            }
                        }
                        Thread.Sleep(2);
                        receivedFromNetworkCallback(_ip, response);
                        Thread.Sleep(2);
                    }
                }
                catch (TimeoutException tme)
                {
                    _logService.Write("comRxThread Timemout EX2 Occurred on " + _comPort + ": " + tme.Message, "Com2IpExtension");
                }
                catch (Exception e)
                {
                    _logService.Write("comRxThread EX1 Occurred on " + _comPort + ": " + e.Message, "Com2IpExtension");
                }
            }
        }

        #endregion Public Constructors

        #region Private Methods

        private SerialPort initCOM(string COMPort)
        {
            // The port name comes from _comPort, which the constructor assigns before calling
            // this. The port runs at 115200 baud, 8 data bits, no parity, one stop bit and no
            // handshake, with 3000 ms timeouts.
            return new SerialPort()
            {
                PortName = _comPort,
                BaudRate = COM_DEFAULT_BAUDRATE,
                Parity = Parity.None,
                DataBits = COM_DEFAULT_DATABITS,
                StopBits = COM_DEFAULT_STOPBITS,
                Handshake = COM_DEFAULT_HANDSHAKE,
                ReadTimeout = COM_DEFAULT_R_TIMEOUT,
                WriteTimeout = COM_DEFAULT_W_TIMEOUT,
            };
        }

        private static string RemoveWhitespace(string input)
        {
            // Drops every char.IsWhiteSpace character, including those inside quoted strings; for
            // example { "a" : "b c" } becomes {"a":"bc"}.
            return new string([.. input.ToCharArray().Where(c => !char.IsWhiteSpace(c))]);
        }

        internal void Disconnect()
        {
            Stop();
        }

        internal void Connect()
        {
            Start();
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Unlike the serial path it makes a single attempt and logs nothing. An empty command
        /// returns an empty string without a request, and errors rethrown by webAsyncGet reach the
        /// caller.
        /// </summary>
        public static async Task<string> sendREST(System.Net.IPAddress ip, string command2send)
        {
            jalletixWebClient cli = new jalletixWebClient();
            string ipAddr = ip.ToString();
            string response = string.Empty;
            string url = string.Format("http://{0}/ajax.php", ipAddr);

            if (command2send.Length > 0)
            {
                string req = string.Format("jreq={0}", RemoveWhitespace(command2send));
                response = await cli.webAsyncGet(ipAddr, url, req);
            }

            return response;
        }

        #endregion Public Methods
    }
}
