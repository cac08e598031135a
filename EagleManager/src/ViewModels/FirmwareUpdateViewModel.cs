/*
 * Drives the firmware update screen: the user either picks from an embedded list of firmware
 * versions or chooses a file, then runs the bootloader, write and boot steps through
 * IFirmwareUpdateService. The service's PropertyChanged events are posted to the dispatcher queue
 * captured at construction and re-raised here as FirmwareVersion, Status and progress
 * notifications. FirmwareFilePath, IsFreeMode and Status feed the CanExecute checks of the
 * SelectFirmwareFile, Start, Write and Boot commands, so their setters and the forwarding handler
 * re-notify the commands that depend on them. A failure in Start other than a validation error
 * switches to free mode, which disables Start and enables the manual Write and Boot commands.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;

using EagleManager.Contracts.Services;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WinRT.Interop;
using Windows.Storage.Pickers;
using Windows.Storage;
using System.ComponentModel;

namespace EagleManager.ViewModels
{
    public partial class FirmwareUpdateViewModel : ViewModel, INotifyPropertyChanged, IDisposable
    {
        private readonly ILogService _logService;
        private readonly IFirmwareUpdateService _firmwareUpdateService;
        /// <summary>
        /// Taken from the constructing thread, so forwarded notifications are raised on the thread
        /// that created the view model, whichever thread the service raised them on.
        /// </summary>
        private readonly DispatcherQueue _dispatcherQueue;

        public FirmwareUpdateViewModel(ILogService logService, IFirmwareUpdateService firmwareUpdateService)
        {
            _logService = logService;
            _firmwareUpdateService = firmwareUpdateService;
            _firmwareUpdateService.PropertyChanged += FirmwareUpdateService_PropertyChanged;

            InitialChoiceMode = App.Current.IsEyeCalibrationEnabled ? FirmwareChoiceMode.Free : FirmwareChoiceMode.Embedded;
            // The backing field is set directly so the ChoiceMode setter's latest-version
            // selection and its change notification don't run during construction.
            _choiceMode = InitialChoiceMode;
            if (ChoiceMode == FirmwareChoiceMode.Embedded)
            {
                // In Embedded mode the latest version and its path are preselected through the
                // fields, so Start is already enabled when the page appears, without raising any
                // command notifications.
                _firmwareVersionInfo = _firmwareUpdateService.LatestFirmwareVersionInfo;
                _firmwareFilePath = _firmwareVersionInfo.Path;
            }

            _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        }

        public void Dispose()
        {
            // Without this the service keeps a reference to the handler, and with it the view
            // model, and keeps queueing updates after disposal.
            _firmwareUpdateService.PropertyChanged -= FirmwareUpdateService_PropertyChanged;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The handler only re-posts; all the work happens in ForwardServicePropertyChanged on the
        /// dispatcher thread.
        /// </summary>
        private void FirmwareUpdateService_PropertyChanged(object? sender, PropertyChangedEventArgs e) =>
            _dispatcherQueue.TryEnqueue(() => ForwardServicePropertyChanged(sender, e));

        /// <summary>
        /// A null or empty property name means every property changed, so each block also runs in
        /// that case.
        /// </summary>
        private void ForwardServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FirmwareVersion) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(FirmwareVersion));
            }

            if (e.PropertyName == nameof(Status) || string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(Status));
                // The SelectFirmwareFile CanExecute check reads Status, so a status change has to
                // re-evaluate it.
                SelectFirmwareFileCommand.NotifyCanExecuteChanged();
            }

            if (e.PropertyName == nameof(IFirmwareUpdateService.Progress) || string.IsNullOrEmpty(e.PropertyName))
            {
                // Progress is copied into updProgress and rounded to a whole-number string for
                // display; Math.Round rounds half to even, so 42.5 shows as "42" and 42.6 as "43".
                updProgress = _firmwareUpdateService.Progress;
                OnPropertyChanged(nameof(updProgress));

                int filename = (int)Math.Round(updProgress);
                updDisplayProgress = filename.ToString();
                OnPropertyChanged(nameof(updDisplayProgress));
            }
        }

        private bool _isNoticeAccepted;
        public bool IsNoticeAccepted
        {
            get { return _isNoticeAccepted; }
            private set { SetProperty(ref _isNoticeAccepted, value); }
        }

        [RelayCommand]
        public void AcceptNotice()
        {
            // The flag only ever moves to true; nothing here resets it.
            IsNoticeAccepted = true;
        }

        public string PortName => _firmwareUpdateService.PortName;

        public string FirmwareVersion => _firmwareUpdateService.FirmwareVersion;

        private FirmwareVersionInfo _firmwareVersionInfo;
        public FirmwareVersionInfo FirmwareVersionInfo
        {
            get { return _firmwareVersionInfo; }
            set {
                // Choosing a version also sets FirmwareFilePath to its Path, which in turn
                // refreshes whether Start and Write are available.
                if (SetProperty(ref _firmwareVersionInfo, value))
                {
                    FirmwareFilePath = _firmwareVersionInfo.Path;
                }
            }
        }

        public IList<FirmwareVersionInfo> AvailableFirmwareVersionInfos =>
            _firmwareUpdateService.AvailableFirmwareVersionInfos;

        public FirmwareUpdateStatus Status => _firmwareUpdateService.Status;

        public FirmwareChoiceMode InitialChoiceMode { get; }

        private FirmwareChoiceMode _choiceMode;
        public FirmwareChoiceMode ChoiceMode
        {
            get { return _choiceMode; }
            private set {
                // Switching into Embedded selects the last entry of AvailableFirmwareVersionInfos,
                // so that list must not be empty, since its index would be -1. Switching to Free
                // keeps the current selection and path.
                if (SetProperty(ref _choiceMode, value) && _choiceMode == FirmwareChoiceMode.Embedded)
                {
                    var versionInfos = AvailableFirmwareVersionInfos;
                    FirmwareVersionInfo = versionInfos[versionInfos.Count - 1];
                }
            }
        }

        /// <summary>
        /// If InitialChoiceMode is Free, calls alternate Free → Embedded → Free. If it is Embedded,
        /// both branches set Embedded and the mode never changes.
        /// </summary>
        public void ToggleChoiceMode()
        {
            if (ChoiceMode == InitialChoiceMode)
            {
                ChoiceMode = FirmwareChoiceMode.Embedded;
            }
            else
            {
                ChoiceMode = InitialChoiceMode;
            }
        }

        private string _firmwareFilePath;
        public string FirmwareFilePath
        {
            get { return _firmwareFilePath; }
            set
            {
                // Both Start and Write test this path for null in CanExecute, so they are
                // re-evaluated on each change.
                if (SetProperty(ref _firmwareFilePath, value))
                {
                    StartCommand.NotifyCanExecuteChanged();
                    WriteCommand.NotifyCanExecuteChanged();
                }
            }
        }

        private bool _isFreeMode;
        public bool IsFreeMode
        {
            get { return _isFreeMode; }
            // Only Start's general error handler sets this. It moves the available commands from
            // Start to Write and Boot and allows file selection whatever the Status.
            private set
            {
                if (SetProperty(ref _isFreeMode, value))
                {
                    SelectFirmwareFileCommand.NotifyCanExecuteChanged();
                    StartCommand.NotifyCanExecuteChanged();
                    WriteCommand.NotifyCanExecuteChanged();
                    BootCommand.NotifyCanExecuteChanged();
                }
            }
        }
        private string _message;
        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value);
            }
        }

        private string _updLogMessage;
        public string updLogMessage
        {
            get { return _updLogMessage; }
            set
            {
                SetProperty(ref _updLogMessage, value);
            }
        }

        private double _updProgress;
        public double updProgress
        {
            get { return _updProgress; }
            set
            {
                SetProperty(ref _updProgress, value);
            }
        }

        private string _updDisplayProgress;//DisplayOnly        
        public string updDisplayProgress
        {
            get { return _updDisplayProgress; }
            set
            {
                SetProperty(ref _updDisplayProgress, value);
            }
        }

        private void LogMessage(string message)
        {
            // Text is appended with no separator, so successive messages run together unless they
            // carry their own line breaks.
            Message += message;
        }

        private bool _isAlreadyLatestFirmwareInfoOpen;
        public bool IsAlreadyLatestFirmwareInfoOpen
        {
            get { return _isAlreadyLatestFirmwareInfoOpen; }
            set { SetProperty(ref _isAlreadyLatestFirmwareInfoOpen, value); }
        }

        private bool _isErrorMessageInfoOpen;
        public bool IsErrorMessageInfoOpen
        {
            get { return _isErrorMessageInfoOpen; }
            set { SetProperty(ref _isErrorMessageInfoOpen, value); }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { SetProperty(ref _errorMessage, value); }
        }

        private bool _isfwupdating;
        
        public bool IsFwUpdating
        {
            get { return _isfwupdating; }
            set
            {
                SetProperty(ref _isfwupdating , value);
                
            }
        }

        private void DisplayError(string message)
        {
            // Validation failures from Start and Write are shown here rather than appended to
            // Message.
            IsErrorMessageInfoOpen = true;
            ErrorMessage = message;
        }

        /// <summary>
        /// File selection is allowed before an update begins (Status Initial) or after Start has
        /// fallen back to free mode.
        /// </summary>
        public bool CanExecuteSelectFirmwareFile => Status == FirmwareUpdateStatus.Initial || IsFreeMode;

        [RelayCommand(CanExecute = nameof(CanExecuteSelectFirmwareFile))]
        public async Task SelectFirmwareFile()
        {
            var picker = new FileOpenPicker();
            // The identifier makes the picker remember its last folder separately for this
            // purpose.
            picker.SettingsIdentifier = "FirmwareFilePath";
            picker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
            picker.FileTypeFilter.Add(".bin");

            // Initialize the file picker with the window handle (HWND).
            var hwnd = WindowNative.GetWindowHandle(MainWindow.Current);
            InitializeWithWindow.Initialize(picker, hwnd);

            // Open the file picker.
            var file = await picker.PickSingleFileAsync();

            // A cancelled pick returns null and leaves the current path unchanged.
            if (file != null)
            {              
                FirmwareFilePath = file.Path;
            }
        }

        /// <summary>
        /// Start serves the normal path only; once IsFreeMode is set, Write and Boot take over.
        /// </summary>
        public bool CanExecuteStart => FirmwareFilePath != null && !IsFreeMode;

        /// <summary>
        /// With concurrent executions disallowed, the command stays disabled while it runs, so a
        /// second click can't start another bootloader session.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanExecuteStart), AllowConcurrentExecutions = false)]
        public async Task Start()
        {
            try
            {
                // In Embedded mode, when the service reports no newer firmware, an info bar is
                // opened and nothing is sent to the device.
                if (ChoiceMode == FirmwareChoiceMode.Embedded && !_firmwareUpdateService.IsNewerFirmwareAvailable)
                {
                    IsAlreadyLatestFirmwareInfoOpen = true;
                    return;
                }
                
                // Validation runs before StartBootloader, so a rejected version fails before the
                // bootloader is started. Free-mode files are not validated.
                if (ChoiceMode != FirmwareChoiceMode.Free)
                {
                    await _firmwareUpdateService.ValidateFirmwareVersion(FirmwareVersionInfo);
                }
                _firmwareUpdateService.StartBootloader();
                IsFwUpdating = true;

                // One-second pauses come after starting the bootloader and again after the write.
                await Task.Delay(1000);

                // Free mode writes the picked file by path; the other mode writes the selected
                // FirmwareVersionInfo.
                if (ChoiceMode == FirmwareChoiceMode.Free)
                {
                    await _firmwareUpdateService.WriteFirmwareAsync(FirmwareFilePath);
                }
                else
                {
                    await _firmwareUpdateService.WriteFirmwareAsync(FirmwareVersionInfo);
                }
                await Task.Delay(1000);
            }
            catch (FirmwareValidationException fe)
            {
                DisplayError(fe.Message);
            }
            catch (Exception e)
            {
                // Any other failure, including one from StartBootloader or the write, switches to
                // free mode so the user can go on with Write and Boot. The error text is appended
                // to Message.
                IsFreeMode = true;
                LogMessage(e.Message);
            }
        }

        public bool CanExecuteWrite => FirmwareFilePath != null && IsFreeMode;

        [RelayCommand(CanExecute = nameof(CanExecuteWrite), AllowConcurrentExecutions = false)]
        public async Task Write()
        {
            try
            {
                // Free mode writes the file path without validation. Otherwise the selected
                // version is validated first and written only if validation does not throw.
                if (ChoiceMode == FirmwareChoiceMode.Free)
                {
                    await _firmwareUpdateService.WriteFirmwareCmdAsync(FirmwareFilePath);
                }
                else
                {
                    await _firmwareUpdateService.ValidateFirmwareVersion(FirmwareVersionInfo);
                    await _firmwareUpdateService.WriteFirmwareCmdAsync(FirmwareVersionInfo);
                }                
            }
            catch (FirmwareValidationException fe)
            {
                DisplayError(fe.Message);
            }
            catch (Exception e)
            {
                // Non-validation errors are appended to Message and IsFreeMode stays set, so the
                // user can retry.
                LogMessage(e.Message);
            }
        }

        public bool CanExecuteBoot => IsFreeMode;

        [RelayCommand(CanExecute = nameof(CanExecuteBoot), AllowConcurrentExecutions = false)]
        public async Task Boot()
        {
            try
            {
                // Any failure is appended to Message rather than shown in the error info bar.
                await _firmwareUpdateService.BootFirmwareAsync();
            }
            catch (Exception e)
            {
                LogMessage(e.Message);
            }
        }
    }
}
