/*
 * Updates the Eagle board's firmware through its serial bootloader, using either the
 * SharpCubeProgrammer API or the external STM32_Programmer_CLI executable. ValidateFirmwareVersion
 * checks an image's SHA-256 against a list fixed per board model at construction. StartBootloader
 * then asks the board to enter its bootloader and releases the board services' connections. After
 * that, the image is written and started by either the API pair (WriteFirmwareAsync,
 * BootFirmwareAsync) or the CLI pair (the Cmd methods). Status and Progress are observable
 * properties shared by all paths: the API write path updates them from programmer callbacks, and
 * the CLI path only at step boundaries.
 */
using System.Buffers;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using EagleManager.Contracts.Services;
using SharpCubeProgrammer;
using SharpCubeProgrammer.Enum;
using SharpCubeProgrammer.Struct;

namespace EagleManager.Services;

using MessageType = SharpCubeProgrammer.Enum.MessageType;

public class FirmwareUpdateService : ObservableObject, IFirmwareUpdateService
{
    private readonly ILogService _logService;
    private readonly IEagleBoardService _eagleBoardService;
    private readonly IEccoBoardService _eccoBoardService;

    /// <summary>
    /// Stays null until GetFirmwareVersionAsync has been awaited, so IsNewerFirmwareAvailable must
    /// not be read before that.
    /// </summary>
    private string _firmwareVersion = null!;

    private FirmwareUpdateStatus _status;

    private double _progress;

    public FirmwareUpdateService(ILogService logService, IEagleBoardService eagleBoardService,
        IEccoBoardService eccoBoardService)
    {
        _logService = logService;
        _eagleBoardService = eagleBoardService;
        _eccoBoardService = eccoBoardService;

        // Only the Eagle5 and Eagle6 models count as supported, and only they get image entries
        // below.
        IsSupported = Eagle.Model is EagleModel.Eagle5 or EagleModel.Eagle6;
        // Captured once, so the programmer later opens the same port the board service reported
        // when this service was built.
        PortName = _eagleBoardService.PortName;

        var firmwareDirectory = Path.Combine(App.FolderPath, "Assets", "Firmwares");

        if (Eagle.Model == EagleModel.Eagle5)
        {
            AvailableFirmwareVersionInfos =
            [
                new FirmwareVersionInfo(
                    "05.12",
                    Path.Combine(firmwareDirectory, "EAGLE_5.12.bin"),
                    "8228089dc8639cda05002e041ea62fe83eada62e119db40e40cb040b453279ea"),
                new FirmwareVersionInfo(
                    "05.15",
                    Path.Combine(firmwareDirectory, "EAGLE_5.15.bin"),
                    "8505eeab166efc64559686199a6bf65bff98d4a077a1f42796b28856016a1688"),
                new FirmwareVersionInfo(
                    "05.16",
                    Path.Combine(firmwareDirectory, "EAGLE_5.16.bin"),
                    "28a82aac6d577b4e696d38e62a6f281520aec4f50d17d05e88c9b79c34ba9c0f"),
                new FirmwareVersionInfo(
                    "05.17",
                    Path.Combine(firmwareDirectory, "EAGLE_5.17.bin"),
                    "4AE4DD7C45D76783311770901A5BCD6F9B42E3911E8F35689FDA1C500BE7CB7A")
            ];
        }
        else if (Eagle.Model == EagleModel.Eagle6)
        {
            AvailableFirmwareVersionInfos =
            [
                new FirmwareVersionInfo(
                    "06.00",
                    Path.Combine(firmwareDirectory, "EAGLE6.0.bin"),
                    "b94bc7c02c0f135ac5631718706bf09fd2cfd277dd374a876e66e189c35fd8f5")
            ];
        }
        else
        {
            AvailableFirmwareVersionInfos = [];
        }

        var availableFirmwareVersionInfos = AvailableFirmwareVersionInfos;
        // The last list entry is taken as the newest, so entries must stay in ascending version
        // order. Any model other than Eagle5 or Eagle6 gets an empty list and no latest entry.
        LatestFirmwareVersionInfo = availableFirmwareVersionInfos.Count > 0
            ? availableFirmwareVersionInfos[availableFirmwareVersionInfos.Count - 1]
            : null!;
    }

    public bool IsSupported { get; }

    public string PortName { get; }

    public string FirmwareVersion
    {
        get => _firmwareVersion;
        // SetProperty from ObservableObject raises a change notification only when the value
        // actually differs; Status and Progress below use it the same way.
        private set => SetProperty(ref _firmwareVersion, value);
    }

    public async Task GetFirmwareVersionAsync()
    {
        var eagleFirmwareVersionInfo = await _eagleBoardService.GetFirmwareVersionAsync();
        FirmwareVersion = eagleFirmwareVersionInfo.FirmwareVersion;
    }

    public IList<FirmwareVersionInfo> AvailableFirmwareVersionInfos { get; }

    public FirmwareVersionInfo LatestFirmwareVersionInfo { get; }

    public bool IsNewerFirmwareAvailable
    {
        get
        {
            // Equal strings return false without parsing. Otherwise both strings go through
            // System.Version, so "05.15" against a latest "05.17" compares 5.15 with 5.17 and
            // yields true. Both values must be parseable by Version, or the constructor throws.
            return FirmwareVersion != LatestFirmwareVersionInfo.Name &&
                   new Version(FirmwareVersion) < new Version(LatestFirmwareVersionInfo.Name);
        }
    }

    public FirmwareUpdateStatus Status
    {
        get => _status;
        private set => SetProperty(ref _status, value);
    }

    public double Progress
    {
        get => _progress;
        private set => SetProperty(ref _progress, value);
    }

    public async Task ValidateFirmwareVersion(FirmwareVersionInfo firmwareVersionInfo)
    {
        // Membership follows FirmwareVersionInfo's own equality, so only entries from this model's
        // list pass.
        if (!AvailableFirmwareVersionInfos.Contains(firmwareVersionInfo))
        {
            _logService.Write($"{firmwareVersionInfo} is not available", nameof(FirmwareUpdateService));
            throw new FirmwareValidationException("Firmware version is not available");
        }

        try
        {
            using var fileStream = File.OpenRead(firmwareVersionInfo.Path);
            using var sha256 = SHA256.Create();
            var hash = await sha256.ComputeHashAsync(fileStream);
            // Both sides are lowercased before comparing, so stored hashes match whether they are
            // written in upper or lower case hex.
            var sha256String = Convert.ToHexString(hash).ToLowerInvariant().ToLower();

            if (sha256String != firmwareVersionInfo.SHA256.ToLower())
            {
                _logService.Write($"SHA256 mismatch for {firmwareVersionInfo}", nameof(FirmwareUpdateService));
                throw new FirmwareValidationException("SHA256 mismatch");
            }
        }
        catch (FirmwareValidationException)
        {
            throw;
        }
        catch (Exception ex)
        {
            _logService.Write($"{firmwareVersionInfo} could not be verified: {ex.Message}", nameof(FirmwareUpdateService));
            throw new FirmwareValidationException("Firmware could not be verified");
        }
    }

    public void StartBootloader()
    {
        try
        {
            // The other board connection is dropped first. The Eagle board is then told to enter
            // its update mode and disconnected, so the programmer can open the port on its own.
            _eccoBoardService.Disconnect();

            _eagleBoardService.StartFirmwareUpdate();
            _eagleBoardService.Disconnect();

            Status = FirmwareUpdateStatus.Bootloader;
        }
        catch (Exception ex)
        {
            Status = FirmwareUpdateStatus.Error;
            _logService.Write("Error starting bootloader", nameof(FirmwareUpdateService));
            _logService.Write(ex, nameof(FirmwareUpdateService));

            // Status is set to Error before rethrowing, so observers see the failure even if the
            // caller handles the exception.
            throw;
        }
    }

    public Task WriteFirmwareCmdAsync(FirmwareVersionInfo firmwareVersionInfo)
    {
        return WriteFirmwareCmdAsync(firmwareVersionInfo.Path);
    }

    public async Task WriteFirmwareCmdAsync(string firmwareFilePath)
    {
        try
        {
            Status = FirmwareUpdateStatus.Writing;
            _logService.Write("Begin write firmware", nameof(FirmwareUpdateService));

            await ExecuteStm32CliCommandAsync(
                $"--connect port={PortName} br=115200 P=EVEN db=8 sb=1 --write \"{firmwareFilePath}\" 0x08000000 --verify");

            Status = FirmwareUpdateStatus.Written;
            _logService.Write("End write firmware", nameof(FirmwareUpdateService));
        }
        catch (Exception ex)
        {
            Status = FirmwareUpdateStatus.Error;

            _logService.Write("Error writing firmware", nameof(FirmwareUpdateService));
            _logService.Write(ex, nameof(FirmwareUpdateService));

            throw;
        }
    }

    private void InitProgressBar()
    {
        Progress = 0;
    }

    /// <summary>
    /// Called by the programmer with a step count and total. For example, 30 of 120 gives 25
    /// percent. The Min caps the value at 100, and a zero or negative total is ignored, which also
    /// avoids dividing by zero.
    /// </summary>
    private void ProgressBarUpdate(int currentProgress, int total)
    {
        if (total > 0)
        {
            var currentProgressPercent = Math.Min(currentProgress * 100d / total, 100);
            Progress = currentProgressPercent;
        }
    }

    /// <summary>
    /// Invoked through DisplayCallBacks as a callback from the programmer library, with the string
    /// marshalled as a UTF-16 pointer.
    /// </summary>
    private void ReceiveMessage(int messageType, [MarshalAs(UnmanagedType.LPWStr)] string message)
    {
        // Removes only bare line feeds, so "a\nb" becomes "ab" while "\r\n" pairs stay intact. A
        // message made only of bare line feeds becomes empty and is dropped below.
        message = Regex.Replace(message, @"(?<!\r)\n", "");

        if (string.IsNullOrEmpty(message))
        {
            return;
        }

        var processMessage = string.Format("Update message. {0}", message);

        // The checks run in order and the first match wins, so a message containing both
        // "Verifying" and "error" sets Verifying. "Download verified successfully" does not
        // contain "Download in Progress", so it reaches its own branch. The error check ignores
        // case; a message matching no keyword leaves Status unchanged.
        if (message.Contains("Erasing"))
        {
            Status = FirmwareUpdateStatus.Erasing;
        }
        else if (message.Contains("Download in Progress"))
        {
            Status = FirmwareUpdateStatus.Writing;
        }
        else if (message.Contains("Verifying"))
        {
            Status = FirmwareUpdateStatus.Verifying;
        }
        else if (message.Contains("Download verified successfully"))
        {
            Status = FirmwareUpdateStatus.Written;
        }
        else if (message.ToLower().Contains("error"))
        {
            Status = FirmwareUpdateStatus.Error;
        }
        else if (message.Contains("Disconnected from device"))
        {
            Status = FirmwareUpdateStatus.Completed;
        }

        switch ((MessageType)messageType)
        {
            case MessageType.Normal:
            case MessageType.Info:
            case MessageType.GreenInfo:
            case MessageType.Title:
            case MessageType.Warning:
            case MessageType.Error:
            case MessageType.GreenInfoNoPopup:
            case MessageType.WarningNoPopup:
            case MessageType.ErrorNoPopup:
                _logService.Write(processMessage, nameof(FirmwareUpdateService));
                break;

            // Verbosity-level messages are dropped without logging; only the listed user-facing
            // types reach the log.
            case MessageType.Verbosity1:
            case MessageType.Verbosity2:
            case MessageType.Verbosity3:
            default:
                break;
        }
    }


    public Task WriteFirmwareAsync(FirmwareVersionInfo firmwareVersionInfo)
    {
        return WriteFirmwareAsync(firmwareVersionInfo.Path);
    }

    public Task WriteFirmwareAsync(string firmwareFilePath)
    {
        // Runs the blocking API calls on a thread-pool thread, so the Status and Progress change
        // notifications from the callbacks are raised on that thread.
        return Task.Run(() => { WriteFirmware(firmwareFilePath); });
    }

    public void WriteFirmware(string firmwareFilePath)
    {
        CubeProgrammerApi? cubeProgrammerApi = null;
        try
        {
            cubeProgrammerApi = new CubeProgrammerApi();

            var usartConnectParameters = new UsartConnectParameters
            {
                baudrate = 115200,
                dataBits = 8,
                flowControl = UsartFlowControl.Off,
                parity = UsartParity.Even,
                stopBits = 1,
                portName = PortName,
            };

            // Registered before connecting, so messages produced during the connection also reach
            // ReceiveMessage and ProgressBarUpdate.
            var displayCallbacks = new DisplayCallBacks
            {
                InitProgressBar = InitProgressBar,
                LogMessage = ReceiveMessage,
                LoadBar = ProgressBarUpdate,
            };

            cubeProgrammerApi.SetDisplayCallbacks(displayCallbacks);
            // A failed connection does not throw. It is reported through the returned code and
            // handled in the else branch below.
            var connectResult = cubeProgrammerApi.ConnectUsartBootloader(usartConnectParameters);

            if (connectResult.Equals(CubeProgrammerError.CubeprogrammerNoError))
            {
                var info = cubeProgrammerApi.GetDeviceGeneralInf();
                if (info.HasValue)
                {
                    var message = string.Format(
                        "\nINFO: \nBoard: {0} \nBootloader Version: {1} \nCpu: {2} \nDescription: {3} \nDeviceId: {4} \nFlashSize: {5} \nRevisionId: {6} \nName: {7} \nSeries: {8} \nType: {9}",
                        Eagle.Model.ToString(), info.Value.BootloaderVersion, info.Value.Cpu,
                        info.Value.Description, info.Value.DeviceId, info.Value.FlashSize, info.Value.RevisionId,
                        info.Value.Name, info.Value.Series, info.Value.Type);

                    _logService.Write(message, nameof(FirmwareUpdateService));
                }


                // On success this method never sets Status itself. Writing, Verifying, Written and
                // Completed come only from the messages ReceiveMessage receives. After a
                // successful download, execution starts at the same address the image was written
                // to.
                var result = cubeProgrammerApi.DownloadFile(firmwareFilePath, "0x08000000");
                if (result.Equals(CubeProgrammerError.CubeprogrammerNoError))
                {
                    cubeProgrammerApi.Execute("0x08000000");
                    _logService.Write("End write firmware", nameof(FirmwareUpdateService));
                }
                else
                {
                    Status = FirmwareUpdateStatus.Error;
                    _logService.Write("Error writing firmware (WRERR001)", nameof(FirmwareUpdateService));
                }
            }
            else
            {
                Status = FirmwareUpdateStatus.Error;
                _logService.Write("Error connecting to PSU board CPU for firmware upgrade", nameof(FirmwareUpdateService));
                _logService.Write(connectResult.ToString(), nameof(FirmwareUpdateService));
            }
        }
        catch (Exception ex)
        {
            Status = FirmwareUpdateStatus.Error;
            _logService.Write("Error writing firmware (WRERR002)", nameof(FirmwareUpdateService));
            _logService.Write(ex, nameof(FirmwareUpdateService));

            throw;
        }
        finally
        {
            // Runs on success, on a reported error and on an exception, whenever the API object
            // was created.
            cubeProgrammerApi?.Disconnect();
        }
    }


    public async Task BootFirmwareCmdAsync()
    {
        try
        {
            Status = FirmwareUpdateStatus.Booting;
            _logService.Write("Begin boot firmware", nameof(FirmwareUpdateService));

            // Uses the same serial settings as the write command. --start jumps to 0x08000000,
            // where the image was written.
            await ExecuteStm32CliCommandAsync(
                "--connect port=" + PortName + " br=115200 P=EVEN db=8 sb=1 --start 0x08000000");

            Status = FirmwareUpdateStatus.Completed;
            _logService.Write("End boot firmware", nameof(FirmwareUpdateService));
        }
        catch (Exception ex)
        {
            Status = FirmwareUpdateStatus.Error;
            _logService.Write("Error booting firmware", nameof(FirmwareUpdateService));
            _logService.Write(ex, nameof(FirmwareUpdateService));

            throw;
        }
    }

    public async Task BootFirmwareAsync()
    {
        try
        {
            Status = FirmwareUpdateStatus.Booting;
            _logService.Write("Begin boot firmware", nameof(FirmwareUpdateService));

            // No display callbacks are registered here, so ReceiveMessage and ProgressBarUpdate
            // are not involved in booting.
            var cubeProgrammerApi = new CubeProgrammerApi();

            var usartConnectParameters = new UsartConnectParameters
            {
                baudrate = 115200,
                dataBits = 8,
                flowControl = UsartFlowControl.Off,
                parity = UsartParity.Even,
                stopBits = 1,
                portName = PortName,
            };

            // If the connect fails, nothing is executed and Status becomes Error.
            var connectResult = cubeProgrammerApi.ConnectUsartBootloader(usartConnectParameters);

            if (connectResult.Equals(CubeProgrammerError.CubeprogrammerNoError))
            {
                cubeProgrammerApi.Execute("0x08000000");
            }

            // Waits briefly after Execute, then disconnects whether or not the connection
            // succeeded. Status depends only on the connect result, not on what Execute returned.
            await Task.Delay(10);
            cubeProgrammerApi.Disconnect();

            if (connectResult.Equals(CubeProgrammerError.CubeprogrammerNoError))
            {
                Status = FirmwareUpdateStatus.Completed;
                _logService.Write("End boot firmware", nameof(FirmwareUpdateService));
            }
            else
            {
                Status = FirmwareUpdateStatus.Error;
                _logService.Write("Error booting firmware", nameof(FirmwareUpdateService));
                _logService.Write(connectResult.ToString(), nameof(FirmwareUpdateService));
            }
        }
        catch (Exception ex)
        {
            Status = FirmwareUpdateStatus.Error;
            _logService.Write("Error booting firmware", nameof(FirmwareUpdateService));
            _logService.Write(ex, nameof(FirmwareUpdateService));

            throw;
        }
    }

    private static async Task ExecuteStm32CliCommandAsync(string arguments)
    {
        var processStartInfo = new ProcessStartInfo
        {
            WorkingDirectory = App.FolderPath,
            FileName = @"Assets\Plugins\STM32\Binaries\STM32_Programmer_CLI.exe",
            Arguments = arguments,
            CreateNoWindow = true,
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };

        // The null-forgiving operator assumes a process was started, which holds when
        // UseShellExecute is false.
        var process = Process.Start(processStartInfo)!;
        // Output is read concurrently before waiting for exit, so a full output pipe cannot block
        // the child while this method waits for it. The collected text becomes the exception
        // message on a nonzero exit code.
        var outputTask = process.StandardOutput.ReadToEndAsync();

        await process.WaitForExitAsync();

        if (process.ExitCode != 0)
        {
            throw new Exception(await outputTask);
        }
    }
}
