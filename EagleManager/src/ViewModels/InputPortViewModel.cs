/*
 * Extends PortViewModel for the board's input port, mapping its configuration onto UI selection
 * indices and onto seven set and seven reset checkboxes. GetInputButtonSettingAsync copies the
 * configuration read from IEagleBoardService into those properties. SetInputSettingAsync packs
 * them back into two bitmasks, writes them to the board and mirrors them into
 * IInputPortDataService. The On setter watches for changes in the port state and calls
 * IPowerButtonService when the action index is 4. IsActive changes are folded into Status only
 * while Status is Active or Inactive.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;

namespace EagleManager.ViewModels
{
    public class InputPortViewModel : PortViewModel
    {
        private readonly IInputPortDataService _inputPortDataService;
        private readonly IEagleBoardService      _eagleBoardService;
        private readonly IPowerButtonService _powerButtonService;

        public InputPortViewModel(IInputPortDataService inputPortDataService, IEagleBoardService eagleBoardService, IHistoryService historyService, IPowerButtonService powerButtonService) : base(inputPortDataService, eagleBoardService, historyService)
        {
            _inputPortDataService = inputPortDataService;
            _eagleBoardService = eagleBoardService;
            _powerButtonService = powerButtonService;
            // Status starts Active; OnPropertyChanged then keeps it in step with IsActive.
            Status = InputPortStatus.Active;
        }

        /// <summary>
        /// Runs after the base notification, so Status follows the new IsActive value. Any Status
        /// other than Active or Inactive is left as it is, so IsActive never overwrites it.
        /// </summary>
        public override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(IsActive))
            {
                switch (Status)
                {
                    case InputPortStatus.Active:
                    case InputPortStatus.Inactive:
                        Status = IsActive ? InputPortStatus.Active : InputPortStatus.Inactive;
                        break;
                }
            }
        }

        protected override void OnPortDataServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            base.OnPortDataServicePropertyChanged(sender, e);
        }

        private bool _bOn;
        public bool On
        {
            get { return _bOn; }
            set { SetProperty(ref _bOn, value);

                // Acts on each change of On, whether false to true or true to false, but not on
                // repeated sets of the same value. Example: with _bOnPrev at 0 and
                // ActivateSelectedIndex at 4, setting true calls ExecuteAsync and stores 1;
                // setting true again does nothing.
                if ((_bOn ? 1 : 0) != _bOnPrev)
                {  
                    // The first value seen (while _bOnPrev is -1) is only recorded, so the initial
                    // state never triggers the power button.
                    if (_bOnPrev != -1 && ActivateSelectedIndex == 4)
                    {
                        _powerButtonService.ExecuteAsync();
                    }
                    _bOnPrev = _bOn ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// -1 means no On value has been observed yet; after that it holds 0 or 1.
        /// </summary>
        private int _bOnPrev = -1;

        private InputPortStatus _status;
        public InputPortStatus Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value); }
        }

        private int _activateselectedIndex;

        public int ActivateSelectedIndex
        {
            get { return _activateselectedIndex; }
            set { 
                    SetProperty(ref _activateselectedIndex, value);
            }
        }

        private int _polarityselectedIndex;

        public int PolaritySelectedIndex
        {
            get { return _polarityselectedIndex; }
            set { SetProperty(ref _polarityselectedIndex, value); }
        }

        /// <summary>
        /// Backing array for isSetEnabled1 to isSetEnabled7. SetProperty takes a ref to a single
        /// element, so each checkbox still raises its own change notification.
        /// </summary>
        private bool[] _isSetEnabled = new bool[7];

        public bool isSetEnabled1
        {
            get { return _isSetEnabled[0]; }
            set { SetProperty(ref _isSetEnabled[0],value); }
        }

        public bool isSetEnabled2
        {
            get { return _isSetEnabled[1]; }
            set { SetProperty(ref _isSetEnabled[1], value); }
        }

        public bool isSetEnabled3
        {
            get { return _isSetEnabled[2]; }
            set { SetProperty(ref _isSetEnabled[2], value); }
        }

        public bool isSetEnabled4
        {
            get { return _isSetEnabled[3]; }
            set { SetProperty(ref _isSetEnabled[3], value); }
        }

        public bool isSetEnabled5
        {
            get { return _isSetEnabled[4]; }
            set { SetProperty(ref _isSetEnabled[4], value); }
        }

        public bool isSetEnabled6
        {
            get { return _isSetEnabled[5]; }
            set { SetProperty(ref _isSetEnabled[5], value); }
        }

        public bool isSetEnabled7
        {
            get { return _isSetEnabled[6]; }
            set { SetProperty(ref _isSetEnabled[6], value); }
        }

        /// <summary>
        /// Same layout for the reset checkboxes: element 0 backs isResetEnabled1, through element 6
        /// for isResetEnabled7.
        /// </summary>
        private bool[] _isResetEnabled = new bool[7];

        public bool isResetEnabled1
        {
            get { return _isResetEnabled[0]; }
            set { SetProperty(ref _isResetEnabled[0], value); }
        }
        public bool isResetEnabled2
        {
            get { return _isResetEnabled[1]; }
            set { SetProperty(ref _isResetEnabled[1], value); }
        }

        public bool isResetEnabled3
        {
            get { return _isResetEnabled[2]; }
            set { SetProperty(ref _isResetEnabled[2], value); }
        }

        public bool isResetEnabled4
        {
            get { return _isResetEnabled[3]; }
            set { SetProperty(ref _isResetEnabled[3], value); }
        }

        public bool isResetEnabled5
        {
            get { return _isResetEnabled[4]; }
            set { SetProperty(ref _isResetEnabled[4], value); }
        }

        public bool isResetEnabled6
        {
            get { return _isResetEnabled[5]; }
            set { SetProperty(ref _isResetEnabled[5], value); }
        }

        public bool isResetEnabled7
        {
            get { return _isResetEnabled[6]; }
            set { SetProperty(ref _isResetEnabled[6], value); }
        }

        /// <summary>
        /// A null configuration leaves every property as it was. The action enum value is used
        /// directly as the selection index, and NC polarity maps to index 1, otherwise 0.
        /// </summary>
        public async Task GetInputButtonSettingAsync()
        {
            var inputPortconfigdata = await _eagleBoardService.GetInputPortConfigurationAsync();

            if (inputPortconfigdata != null)
            {
                ActivateSelectedIndex = (int)inputPortconfigdata.eagleAction;
                PolaritySelectedIndex = (inputPortconfigdata.polarityNC) ? 1 : 0;
                isSetEnabled1 = inputPortconfigdata.enable1;
                isSetEnabled2 = inputPortconfigdata.enable2;
                isSetEnabled3 = inputPortconfigdata.enable3;
                isSetEnabled4 = inputPortconfigdata.enable4;
                isSetEnabled5 = inputPortconfigdata.enable5;
                isSetEnabled6 = inputPortconfigdata.enable6;
                isSetEnabled7 = inputPortconfigdata.enable7;
                isResetEnabled1 = inputPortconfigdata.disable1;
                isResetEnabled2 = inputPortconfigdata.disable2;
                isResetEnabled3 = inputPortconfigdata.disable3;
                isResetEnabled4 = inputPortconfigdata.disable4;
                isResetEnabled5 = inputPortconfigdata.disable5;
                isResetEnabled6 = inputPortconfigdata.disable6;
                isResetEnabled7 = inputPortconfigdata.disable7;
        
            }
        }

        /// <summary>
        /// Reverses the mapping of GetInputButtonSettingAsync: the index is cast back to
        /// EagleInputPortAction, and index 1 means NC polarity.
        /// </summary>
        public async Task<bool> SetInputSettingAsync()
        {
            var action = (EagleInputPortAction)ActivateSelectedIndex;
            var polarityNC = (PolaritySelectedIndex == 1);

            // Checkbox n sets bit n-1, so checkboxes 1 to 7 map to 1, 2, 4 and so on up to 64.
            // Example: with isSetEnabled1 and isSetEnabled3 checked the mask is 1 | 4 = 5.
            int setin    = (isSetEnabled1 ? 1 : 0)  | (isSetEnabled2 ? 2 : 0) | (isSetEnabled3 ? 4 : 0) | (isSetEnabled4 ? 8 : 0) | (isSetEnabled5 ? 16 : 0) | (isSetEnabled6 ? 32 : 0) | (isSetEnabled7 ? 64 : 0);
            int resetin  = (isResetEnabled1 ? 1 : 0)| (isResetEnabled2 ? 2 : 0) | (isResetEnabled3 ? 4 : 0) | (isResetEnabled4 ? 8 : 0) | (isResetEnabled5 ? 16 : 0) | (isResetEnabled6 ? 32 : 0) | (isResetEnabled7 ? 64 : 0);
            // The data service receives the new mode, masks and polarity after the board call,
            // whatever it returns; the board's result is passed back to the caller.
            var ip = await EagleBoardService.SetInputPortConfigurationAsync(action, setin, resetin, polarityNC);
            _inputPortDataService.Mode = (int)action;
            _inputPortDataService.setPorts = setin;
            _inputPortDataService.resetPorts = resetin;
            _inputPortDataService.PolarityNC = (PolaritySelectedIndex == 1);
            return ip;
        }

        public void Closing()
        {

        }

        public override async Task SetActiveAsync(bool value)
        {
        }

        public override async Task GetActiveAsync()
        {
        }
    }
}
