// Stand-in for SharpCubeProgrammer (not served by the registry here): the calls EagleManager's
// firmware update makes, done by speaking the microcontroller's ROM USART bootloader protocol
// (0x7F to synchronise, each command byte followed by its complement, ACK 0x79 / NACK 0x1F,
// addresses and data closed by an XOR checksum). Progress and status go to the display callbacks.
using System.Globalization;
using System.IO.Ports;
using SharpCubeProgrammer.Enum;
using SharpCubeProgrammer.Struct;

namespace SharpCubeProgrammer.Enum
{
    public enum CubeProgrammerError
    {
        CubeprogrammerNoError = 0,
        CubeprogrammerErrorNoDevice = -1,
        CubeprogrammerErrorBadParameters = -2,
        CubeprogrammerErrorWrite = -3,
        CubeprogrammerErrorOther = -99,
    }

    public enum MessageType
    {
        Normal,
        Info,
        GreenInfo,
        Title,
        Warning,
        Error,
        Verbosity1,
        Verbosity2,
        Verbosity3,
        GreenInfoNoPopup,
        WarningNoPopup,
        ErrorNoPopup,
    }

    public enum UsartFlowControl
    {
        Off,
    }

    public enum UsartParity
    {
        Even,
    }
}

namespace SharpCubeProgrammer.Struct
{
    public struct UsartConnectParameters
    {
        public string portName;
        public int baudrate;
        public UsartParity parity;
        public int dataBits;
        public int stopBits;
        public UsartFlowControl flowControl;
    }

    public struct DisplayCallBacks
    {
        public Action InitProgressBar;
        /// <summary>
        /// Message type (a MessageType value) and text.
        /// </summary>
        public Action<int, string> LogMessage;
        /// <summary>
        /// Bytes done and bytes in all.
        /// </summary>
        public Action<int, int> LoadBar;
    }

    /// <summary>
    /// What the bootloader tells about the device; fields it does not report stay empty.
    /// </summary>
    public struct GeneralInf
    {
        public string Name;
        public string Series;
        public string Description;
        public string Type;
        public string Cpu;
        public string DeviceId;
        public string RevisionId;
        public int FlashSize;
        public string BootloaderVersion;
    }
}

namespace SharpCubeProgrammer
{
    public class CubeProgrammerApi
    {
        private const byte Ack = 0x79;
        private const byte Nack = 0x1F;
        private const int ChunkSize = 256;
        private const int EraseTimeout = 60000;

        private SerialPort? _port;
        private DisplayCallBacks _callbacks;
        private byte[] _commands = [];

        public void SetDisplayCallbacks(DisplayCallBacks callbacks) => _callbacks = callbacks;

        /// <summary>
        /// Opens the port and synchronises with the bootloader, then reads which commands it
        /// supports. A bootloader already synchronised answers the 0x7F with a NACK, which counts
        /// as connected too.
        /// </summary>
        public CubeProgrammerError ConnectUsartBootloader(UsartConnectParameters parameters)
        {
            try
            {
                _port = new SerialPort(parameters.portName, parameters.baudrate, Parity.Even, parameters.dataBits,
                    parameters.stopBits == 2 ? StopBits.Two : StopBits.One) { Handshake = Handshake.None, ReadTimeout = 1000, WriteTimeout = 1000 };
                _port.Open();
                _port.DiscardInBuffer();
                Log(MessageType.Info, $"Serial port {parameters.portName} is successfully opened.");
                bool isSynchronised = false;
                for (int attempt = 0; attempt < 3 && !isSynchronised; attempt++)
                {
                    _port.Write([0x7F], 0, 1);
                    try { isSynchronised = ReadByte() is Ack or Nack; }
                    catch (TimeoutException) { }
                }
                if (!isSynchronised)
                {
                    Log(MessageType.Error, "Error: No response from the bootloader");
                    Close();
                    return CubeProgrammerError.CubeprogrammerErrorNoDevice;
                }
                SendCommand(0x00);
                int count = ReadByte() + 1;
                var answer = ReadBytes(count);
                ExpectAck();
                _commands = answer[1..];
                Log(MessageType.Info, $"Activating device: OK, bootloader protocol {answer[0] >> 4}.{answer[0] & 0xF}");
                return CubeProgrammerError.CubeprogrammerNoError;
            }
            catch (Exception ex) when (ex is IOException or TimeoutException or UnauthorizedAccessException or InvalidOperationException or ArgumentException)
            {
                Log(MessageType.Error, $"Error: {ex.Message}");
                Close();
                return CubeProgrammerError.CubeprogrammerErrorNoDevice;
            }
        }

        /// <summary>
        /// Bootloader version and product id, from the Get Version and Get ID commands; null when
        /// not connected or the device does not answer.
        /// </summary>
        public GeneralInf? GetDeviceGeneralInf()
        {
            if (_port is null) return null;
            try
            {
                SendCommand(0x01);
                var version = ReadBytes(3);
                ExpectAck();
                SendCommand(0x02);
                var id = ReadBytes(ReadByte() + 1);
                ExpectAck();
                return new GeneralInf
                {
                    Name = string.Empty, Series = string.Empty, Description = string.Empty, Type = string.Empty,
                    Cpu = string.Empty, RevisionId = string.Empty,
                    DeviceId = "0x" + Convert.ToHexString(id).TrimStart('0'),
                    BootloaderVersion = $"{version[0] >> 4}.{version[0] & 0xF}",
                };
            }
            catch (Exception ex) when (ex is IOException or TimeoutException or InvalidOperationException)
            {
                Log(MessageType.Error, $"Error: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Writes a binary image at the address after erasing the flash, then reads it back to
        /// verify it.
        /// </summary>
        public CubeProgrammerError DownloadFile(string filePath, string address)
        {
            if (_port is null) return CubeProgrammerError.CubeprogrammerErrorNoDevice;
            if (!File.Exists(filePath) || !Path.GetExtension(filePath).Equals(".bin", StringComparison.OrdinalIgnoreCase) || !TryParseAddress(address, out var start))
            {
                Log(MessageType.Error, $"Error: {filePath} is not a binary file that can be written at {address}");
                return CubeProgrammerError.CubeprogrammerErrorBadParameters;
            }
            var image = File.ReadAllBytes(filePath);
            try
            {
                Log(MessageType.Info, "Erasing memory corresponding to segment 0");
                MassErase();

                _callbacks.InitProgressBar?.Invoke();
                Log(MessageType.Info, "Download in Progress:");
                for (int offset = 0; offset < image.Length; offset += ChunkSize)
                {
                    var chunk = image.AsSpan(offset, Math.Min(ChunkSize, image.Length - offset)).ToArray();
                    // Flash is written in whole words; the erased value fills the last one.
                    if (chunk.Length % 4 != 0)
                        chunk = [.. chunk, .. Enumerable.Repeat((byte)0xFF, 4 - chunk.Length % 4)];
                    SendCommand(0x31);
                    SendAddress(start + (uint)offset);
                    _port.Write([(byte)(chunk.Length - 1), .. chunk, Checksum([(byte)(chunk.Length - 1), .. chunk])], 0, chunk.Length + 2);
                    ExpectAck();
                    _callbacks.LoadBar?.Invoke(Math.Min(offset + ChunkSize, image.Length), image.Length);
                }
                Log(MessageType.GreenInfo, "File download complete");

                Log(MessageType.Info, "Verifying ...");
                for (int offset = 0; offset < image.Length; offset += ChunkSize)
                {
                    int length = Math.Min(ChunkSize, image.Length - offset);
                    SendCommand(0x11);
                    SendAddress(start + (uint)offset);
                    _port.Write([(byte)(length - 1), (byte)~(length - 1)], 0, 2);
                    ExpectAck();
                    if (!ReadBytes(length).AsSpan().SequenceEqual(image.AsSpan(offset, length)))
                    {
                        Log(MessageType.Error, $"Error: Data mismatch found at address 0x{start + offset:X8}");
                        return CubeProgrammerError.CubeprogrammerErrorWrite;
                    }
                }
                Log(MessageType.GreenInfo, "Download verified successfully");
                return CubeProgrammerError.CubeprogrammerNoError;
            }
            catch (Exception ex) when (ex is IOException or TimeoutException or InvalidOperationException)
            {
                Log(MessageType.Error, $"Error: {ex.Message}");
                return CubeProgrammerError.CubeprogrammerErrorWrite;
            }
        }

        /// <summary>
        /// Starts the code at the address (Go command).
        /// </summary>
        public CubeProgrammerError Execute(string address)
        {
            if (_port is null) return CubeProgrammerError.CubeprogrammerErrorNoDevice;
            if (!TryParseAddress(address, out var start)) return CubeProgrammerError.CubeprogrammerErrorBadParameters;
            try
            {
                SendCommand(0x21);
                SendAddress(start);
                Log(MessageType.Info, $"Start operation achieved successfully at 0x{start:X8}");
                return CubeProgrammerError.CubeprogrammerNoError;
            }
            catch (Exception ex) when (ex is IOException or TimeoutException or InvalidOperationException)
            {
                Log(MessageType.Error, $"Error: {ex.Message}");
                return CubeProgrammerError.CubeprogrammerErrorOther;
            }
        }

        public void Disconnect()
        {
            if (_port is null) return;
            Close();
            Log(MessageType.Normal, "Disconnected from device.");
        }

        /// <summary>
        /// Extended Erase (0x44, global 0xFFFF) where the bootloader lists it, else Erase (0x43,
        /// global 0xFF).
        /// </summary>
        private void MassErase()
        {
            _port!.ReadTimeout = EraseTimeout;
            try
            {
                if (_commands.Contains((byte)0x44))
                {
                    SendCommand(0x44);
                    _port.Write([0xFF, 0xFF, 0x00], 0, 3);
                }
                else
                {
                    SendCommand(0x43);
                    _port.Write([0xFF, 0x00], 0, 2);
                }
                ExpectAck();
            }
            finally
            {
                _port.ReadTimeout = 1000;
            }
        }

        private void SendCommand(byte command)
        {
            _port!.Write([command, (byte)~command], 0, 2);
            ExpectAck();
        }

        private void SendAddress(uint address)
        {
            byte[] bytes = [(byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address];
            _port!.Write([.. bytes, Checksum(bytes)], 0, 5);
            ExpectAck();
        }

        private void ExpectAck()
        {
            var answer = ReadByte();
            if (answer != Ack)
                throw new InvalidOperationException(answer == Nack ? "The bootloader refused the command (NACK)" : $"Unexpected bootloader answer 0x{answer:X2}");
        }

        private byte ReadByte() => (byte)_port!.ReadByte();

        private byte[] ReadBytes(int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
                read += _port!.Read(buffer, read, count - read);
            return buffer;
        }

        private static byte Checksum(byte[] bytes) => bytes.Aggregate((byte)0, (sum, b) => (byte)(sum ^ b));

        private static bool TryParseAddress(string address, out uint value)
            => uint.TryParse(address.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? address[2..] : address,
                NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);

        private void Log(MessageType type, string message) => _callbacks.LogMessage?.Invoke((int)type, message);

        private void Close()
        {
            _port?.Close();
            _port = null;
        }
    }
}
