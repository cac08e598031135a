/*
 * Extends the shared port view model for a port that has a current limit, and adds a chart of its
 * history. Limit and active-state changes go to the board through the board service. The local
 * state is updated only from the board's answer.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using EagleManager.ViewModels.Charts;

namespace EagleManager.ViewModels
{
    public class CurrentPortViewModel : PortViewModel
    {
        private readonly ICurrentPortDataService _currentPortDataService;


        public CurrentPortViewModel(
            ICurrentPortDataService currentPortDataService,
            IEagleBoardService eagleBoardService,
            IHistoryService historyService )
            : base(currentPortDataService, eagleBoardService, historyService)
        {
            _currentPortDataService = currentPortDataService;
            Chart = new CurrentPortChartViewModel(Id, historyService);
        }



        /// <summary>
        /// Resends the stored limit to the board; any exception is caught so initialization carries
        /// on.
        /// </summary>
        public override async Task InitializeAsync()
        {
            try
            {
                await SetCurrentLimitAsync(CurrentLimit);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnPortDataServicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPortDataServicePropertyChanged(sender, e);
            // A null or empty property name means every property changed, so CurrentLimit is
            // refreshed as well.
            if (e.PropertyName == nameof(ICurrentPortDataService.CurrentLimit) ||
                string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(nameof(CurrentLimit));
            }
        }

        public double CurrentLimit
        {
            get
            {
                return _currentPortDataService.CurrentLimit;
            }

            private set
            {
                _currentPortDataService.CurrentLimit = value;
            }

        }
        /// <summary>
        /// Stores the new limit only when the board call returns true; on false the previous value
        /// stays.
        /// </summary>
        public async Task SetCurrentLimitAsync(double currentLimit)
        {
            if (await EagleBoardService.SetOutputCurrentLimitAsync(Id, currentLimit))
            {
                CurrentLimit = currentLimit;
            }
        }


        /// <summary>
        /// Clears the over-current and under-voltage flags first, then takes IsActive from the
        /// board's reply rather than from the requested value.
        /// </summary>
        public override async Task SetActiveAsync(bool value)
        {
            IsOverCurrent = false;
            IsUnderVoltage = false;
            IsActive = (await EagleBoardService.SetPortActiveAsync(Id, value)).IsActive;
        }

        public override async Task GetActiveAsync()
        {
            IsActive = (await EagleBoardService.GetPortActiveAsync(Id)).IsActive;
        }


        public CurrentPortChartViewModel Chart { get; }
    }
}
