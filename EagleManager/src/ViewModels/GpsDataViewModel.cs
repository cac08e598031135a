/*
 * Holds the latest GPS readings (satellite count, date and time, latitude, longitude and altitude)
 * in the display formats taken from IPreferencesService. The angles and the date are rebuilt with
 * the current format each time a raw value is set. The single Altitude object is instead updated
 * in place when the length-unit preference changes. Latitude, longitude and altitude start as NaN,
 * so nothing looks like a real position until values arrive.
 */
using System;
using EagleManager.Contracts.Services;
using EagleManager.Data;
using System.ComponentModel;

namespace EagleManager.ViewModels
{
    public class GpsDataViewModel : ViewModel, IDisposable
    {
        private readonly IPreferencesService _preferencesService;

        public GpsDataViewModel(IPreferencesService preferencesService)
        {
            _preferencesService = preferencesService;
            _preferencesService.PropertyChanged += OnPreferencesServicePropertyChanged;

            _isEnabled = _preferencesService.IsGpsEnabled;
            LatitudeValue = double.NaN;
            LongitudeValue = double.NaN;
            Altitude = new Length { Value = double.NaN, DisplayUnit = _preferencesService.LengthFormat };
        }

        public void Dispose()
        {
            // Detaching lets the preferences service release this view model.
            _preferencesService.PropertyChanged -= OnPreferencesServicePropertyChanged;
            GC.SuppressFinalize(this);
        }

        private void OnPreferencesServicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means every preference changed. Only LengthFormat and
            // IsGpsEnabled are followed here; AngleFormat and DateFormat take effect the next time
            // a value is set.
            if (e.PropertyName == nameof(IPreferencesService.LengthFormat) || string.IsNullOrEmpty(e.PropertyName))
            {
                Altitude.DisplayUnit = _preferencesService.LengthFormat;
            }

            if (e.PropertyName == nameof(IPreferencesService.IsGpsEnabled) || string.IsNullOrEmpty(e.PropertyName))
            {
                IsEnabled = _preferencesService.IsGpsEnabled;
            }
        }

        private bool _isEnabled;
        public bool IsEnabled
        {
            // The getter reads the preference directly. The backing field exists so that the
            // private setter can raise the change notification through SetProperty.
            get { return _preferencesService.IsGpsEnabled; }
            private set { SetProperty(ref _isEnabled, value); }
        }

        private int? _satellites;
        public int? Satellites
        {
            get { return _satellites; }
            set { SetProperty(ref _satellites, value); }
        }

        private Date _date;
        public Date Date
        {
            get { return _date; }
            set { SetProperty(ref _date, value); }
        }

        private DateTime? _dateTime;
        public DateTime? DateTime
        {
            get { return _dateTime; }
            set
            {
                // Date is rebuilt only when the value actually changes; a null value builds a Date
                // from DateFormat alone.
                if (SetProperty(ref _dateTime, value))
                {
                    if (_dateTime.HasValue)
                    {
                        Date = new Date(value.Value, DateFormat);
                    }
                    else
                    {
                        Date = new Date(DateFormat);
                    }
                }
            }
        }

        private Angle _latitude;
        public Angle Latitude
        {
            get { return _latitude; }
            set { SetProperty(ref _latitude, value); }
        }

        public double LatitudeValue
        {
            get { return Latitude.Value; }
            set
            {
                // Each set creates a new Angle with the AngleFormat that applies at that moment.
                Latitude = new Angle(value, AngleFormat);
            }
        }

        private Angle _longitude;
        public Angle Longitude
        {
            get { return _longitude; }
            set { SetProperty(ref _longitude, value); }
        }

        public double LongitudeValue
        {
            get { return Longitude.Value; }
            set
            {
                Longitude = new Angle(value, AngleFormat);
            }
        }

        /// <summary>
        /// One instance lasts for the view model's lifetime; its DisplayUnit is changed rather than
        /// the object being replaced.
        /// </summary>
        public Length Altitude { get; }

        public AngleFormat AngleFormat => _preferencesService.AngleFormat;

        public DateFormat DateFormat => _preferencesService.DateFormat;
    }
}
