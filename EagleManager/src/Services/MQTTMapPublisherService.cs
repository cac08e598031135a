/*
 * Periodically publishes the device's sky brightness reading and GPS position to an MQTT broker
 * over TLS. The constructor calls Start, which waits an initial delay and then starts a timer that
 * runs ProcessMQTTPub each period. Each run builds a fresh SensorsData snapshot from the history
 * and entity services. It connects, publishes one JSON message and disconnects only when enough
 * satellites are in view and it is astronomical night. On models with an inclination sensor, the
 * angle must also exceed a minimum. The serial number leaves the device only as a SHA-256 hex
 * hash, which is used in both the payload and the topic.
 */
using EagleManager.Contracts.Services;
using EagleManager.Contracts.Services.Entities;
using MQTTnet;
using MQTTnet.Protocol;
using Innovative.Geometry;
using Innovative.SolarCalculator;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using MQTTnet.Packets;
using System.Net.Sockets;
using System;
using Windows.Storage;
using EagleManager.Data;

namespace EagleManager.Services;

public class MQTTMapPublisherService : IMQTTMapPublisherService
{
    private readonly IPreferencesService  _preferencesService;
    private readonly ILogService          _logService;
    private readonly IHistoryService      _historyService;
    private readonly IEntityService       _entityService;

    /// <summary>
    /// Set true by Start and false by Stop. ExecuteAsync loops while it is true.
    /// </summary>
    private bool bRun;

    #region Server Configuration
    private const bool bVerboseLogs             = false;
    private const bool bProductionServer        = true;     // true=production server, false=test server
    private const bool bSendAlways              = false;
    private const int SEND_PERIOD_SECONDS       = 60;       // Time in seconds between MQTT publish
    private const int INITIAL_SEND_DELAY_SECONDS= 60;       // Delay timeout in seconds before first message
    private const int MIN_SATELLITE             = 4;        // Minimum number of satellites
    private const int MIN_INCLINATION           = 15;       // Minimum inclination (15=horizontal to zenith)
    private const string topic                  = "EagleData";

    // Production server
    private const string mqttSERVER_P                   = "mqtt.production.example";
    private const int mqttPORT_P                        = 8883;                                     // Default port
    private const string mqttServerCredentialsUSER_P    = "YOUR_MQTT_USERNAME";
    private const string mqttServerCredentialsPASSWORD_P= "YOUR_MQTT_PASSWORD";

    // TEST HIVEMQ server
    private const string mqttSERVER_T                   = "mqtt.test.example";
    private const int mqttPORT_T                        = 8883;                                     // Default port
    private const string mqttServerCredentialsUSER_T    = "YOUR_TEST_MQTT_USERNAME";
    private const string mqttServerCredentialsPASSWORD_T= "YOUR_TEST_MQTT_PASSWORD";

    /// <summary>
    /// Resolved at compile time from bProductionServer. ProcessMQTTPub reads only these four
    /// resolved values.
    /// </summary>
    private const string mqttSERVER                     = bProductionServer ? mqttSERVER_P : mqttSERVER_T;
    private const int    mqttPORT                       = bProductionServer ? mqttPORT_P : mqttPORT_T;
    private const string mqttServerCredentialsUSER      = bProductionServer ? mqttServerCredentialsUSER_P : mqttServerCredentialsUSER_T;
    private const string mqttServerCredentialsPASSWORD  = bProductionServer ? mqttServerCredentialsPASSWORD_P : mqttServerCredentialsPASSWORD_T;
    #endregion

    /// <summary>
    /// Null until Start's initial delay has passed, and again after Stop.
    /// </summary>
    private System.Threading.Timer PeriodicTimer;

    public MQTTMapPublisherService(IPreferencesService preferencesService, 
                                   ILogService logService,
                                   IHistoryService historyService,
                                   IEntityService entityService)
    {
        _preferencesService   = preferencesService;
        _logService           = logService;
        _historyService       = historyService;
        _entityService        = entityService;

        _preferencesService.PropertyChanged  += PreferencesService_PropertyChanged;

        // Start is async void, so the constructor returns while the initial delay is still
        // pending.
        Start();
    }

    
    public async void Start()
    {
       bRun = true;
                
       // 60 s × 1000 gives 60000 ms before the first publish attempt.
       await Task.Delay(INITIAL_SEND_DELAY_SECONDS*1000);

       // A due time of zero runs the first publish right after the delay, then one every
       // SEND_PERIOD_SECONDS. Runs can overlap if one takes longer than the period.
       PeriodicTimer = new System.Threading.Timer(async _ =>
       {
            // The async lambda is async void for the timer, so an exception escaping it would
            // reach no caller. Catching and logging here keeps a failed run from taking down the
            // process.
            try
            {
                await ProcessMQTTPub();
            }
            catch (Exception ex)
            {
                _logService.Write($"MQTT Publish Failed: {ex.Message}", "MQTTMapPublisherService");
            }
       }, null, TimeSpan.Zero, TimeSpan.FromSeconds(SEND_PERIOD_SECONDS));


    }

    public void Stop()
    {
        bRun = false;        
        // Dispose stops further callbacks. A run already in progress still finishes.
        PeriodicTimer?.Dispose();
        PeriodicTimer = null;
    }

    private void PreferencesService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        
    }

    private async Task ExecuteAsync()
    {
        while (bRun)
        {
            await Task.Delay(1000);
        }
    }

    #region Data structures for MQTT Packet
    /// <summary>
    /// Reads Eagle.SerialNumber when constructed, so each instance captures the value current at
    /// that moment.
    /// </summary>
    private class InfoData
    {
        public InfoData()
        {
            SerialNumber = Eagle.SerialNumber;
        }

        public string SerialNumber {get; set;}

    }

    /// <summary>
    /// Index is the active eye's id minus one, or -1 when the lookup fails. Value is that eye's
    /// latest sky brightness, or 0 on failure.
    /// </summary>
    public class EyeData
    {
        public EyeData() { }
        public int Index { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Date and Time hold the invariant culture's "d" and "T" patterns.
    /// </summary>
    public class GpsData
    {
        public GpsData() { }
        public double Latitude  { get; set; }
        public double Longitude { get; set; }
        public int Altitude { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        // Number of satellites
        public int Numsat { get; set; }
    }

    public class InclinationData
    {
        public InclinationData() { }
        public double Angle { get; set; }

    }


    /// <summary>
    /// Snapshot built anew on every publish run. The constructor decides from Eagle.Model whether
    /// inclination is read. fillSensorsData then pulls the latest readings and works out whether it
    /// is astronomical night at the reported position.
    /// </summary>
    private class SensorsData
    {
        public bool isInclinationAvailable;
        public bool isNight;

        public SolarTimes solarTimes;
        public DateTime astronomicalNightStart;
        public DateTime astronomicalNightEnd;
        public TimeSpan astronomicalNightDuration;

        public InfoData info;
        public InfoData Info { get; set; }

        public EyeData Eye { get; set; }

        public GpsData Gps { get; set; }

        public InclinationData Inclination { get; set; }

        public SensorsData()
        {
            EagleModel eagleModel = Eagle.Model;

            // Only Eagle5 and Eagle6 count as having an inclination sensor. Other models bypass
            // the inclination check in ProcessMQTTPub.
            isInclinationAvailable =  eagleModel.Equals(EagleModel.Eagle5) || eagleModel.Equals(EagleModel.Eagle6)? true : false;
            // Starts with angle 0, so Inclination is never null even when it is not read.
            Inclination            = new InclinationData();
            info                   = new InfoData();
            isNight                = false;
        }

        public void fillSensorsData(IHistoryService hs, IEntityService es)
        {
            if (isInclinationAvailable)
            { 
                Inclination = MQTTMapPublisherService.ParseRequestGetInclination(hs);
            }

            Gps     = MQTTMapPublisherService.ParseRequestGetGps(hs);

            // PublishMessage reads the Info property, which stays null until this line runs.
            Info    = new InfoData();

            Eye     = MQTTMapPublisherService.ParseRequestGetEye(hs, es);

            // Get night/day data
            solarTimes               = new SolarTimes(DateTime.Now, Gps.Latitude, Gps.Longitude);

            // Solar times are computed for today's date at the GPS latitude and longitude.
            astronomicalNightStart   = solarTimes.DuskAstronomical;
            // Night runs from today's astronomical dusk to tomorrow's dawn, e.g. dusk 22:10 and
            // dawn 04:30 give 6 h 20 min. The hours before today's dawn are checked separately.
            astronomicalNightEnd     = solarTimes.DawnAstronomical.AddDays(1);
            astronomicalNightDuration= astronomicalNightEnd - astronomicalNightStart;

            DateTime now             = DateTime.Now;
            // Example with dusk 22:10 and dawn 04:30: at 23:00 the first test holds. At 03:00 only
            // the second holds, since that is before today's dawn. At 12:00 neither holds, so
            // isNight stays false.
            if ((astronomicalNightStart < now && now < astronomicalNightEnd) || now < solarTimes.DawnAstronomical)
                isNight = true;
        }
    }
    #endregion

    /// <summary>
    /// Returns the latest sky brightness of the first non-null eye in Eagle.Eyes whose data service
    /// reports active. Any exception during the lookup yields Index -1 and Value 0.
    /// </summary>
    public static EyeData ParseRequestGetEye(IHistoryService hs, IEntityService es)
    {
        try
        {
            int idx = -1;
            foreach (EyeId id in Eagle.Eyes)
            {
                
                if (id is not null)
                {
                    if (es.GetEyeDataService(id).IsActive)
                    {
                        // The cast through Id gives the numeric id. That id indexes
                        // SkyBrightnesses directly and, minus one, becomes Index.
                        idx = (int)(Id)id;
                        break;
                    }
                }
            }

            double value = hs.SkyBrightnesses[idx].LatestValueOrDefault();
            // For example, eye id 2 reads SkyBrightnesses[2] and reports Index 1.
            return new EyeData() { Index = (int)idx - 1, Value = value };
        }
        catch (Exception)
        {
            var eye = new EyeData()
            {
                Index = -1,
                Value = 0
            };

            return eye;
        }
    }

    public static GpsData ParseRequestGetGps(IHistoryService hs)
    {
        // With no GPS answer yet, a default answer object stands in. Its satellite count then
        // decides the MIN_SATELLITE check.
        var requestGpsAnswer = hs.Last.GpsData ?? new GetGpsDataAnswerReceivedEventArgs();

        var gps = new GpsData()
        {
            Latitude  = requestGpsAnswer.Latitude,
            Longitude = requestGpsAnswer.Longitude,
            Altitude  = requestGpsAnswer.Altitude,
            Date      = requestGpsAnswer.DateTime.ToString("d", InvariantDateTimeFormat),
            Time      = requestGpsAnswer.DateTime.ToString("T", InvariantDateTimeFormat),
            Numsat    = requestGpsAnswer.Satellites

        };

        return gps;
    }

    public static InclinationData ParseRequestGetInclination(IHistoryService hs)
    {
        // With no inclination answer yet, the default answer's angle is used.
        var inclination = hs.Last.Inclination ?? new GetInclinationAnswerReceivedEventArgs();
        return new InclinationData() { Angle = inclination.Angle };
    }

    private async Task ProcessMQTTPub()
    {
        _ = DateTime.Now;

        // A new client is created on every run and disconnected at the end, so no connection
        // persists between publishes.
        var mqttFactory = new MqttClientFactory();

        var mqttClient = mqttFactory.CreateMqttClient();

        // Connects over TLS, authenticating with the username and password selected above.
        var mqttClientOptions = new MqttClientOptionsBuilder().WithTcpServer(mqttSERVER, mqttPORT)
                   .WithCredentials(mqttServerCredentialsUSER, mqttServerCredentialsPASSWORD).WithTlsOptions(o => o.UseTls()).Build();

        var sens = new SensorsData();
        sens.fillSensorsData(_historyService, _entityService);

        // For example, a run with 3 satellites, or any run in daylight, publishes nothing and logs
        // nothing.
        if (sens.Gps.Numsat >= MIN_SATELLITE && sens.isNight)
        {
            // The angle must be strictly above 15, so exactly 15 is rejected. Models without the
            // sensor always pass this check.
            if (!sens.isInclinationAvailable || sens.Inclination.Angle > MIN_INCLINATION)
            {
                // A failed connect is logged and not rethrown. IsConnected then stays false, so
                // both steps below are skipped.
                try
                {
                    await mqttClient.ConnectAsync(mqttClientOptions, CancellationToken.None);
                }
                catch (Exception)
                {
                    _logService.Write($"MQTT Connection Failed: {mqttSERVER} Port: {mqttPORT}", "MQTTMapPublisherService");
                }

                if (mqttClient.IsConnected)
                {
                    await PublishMessage(mqttClient, sens); // Publish

                }
                // Checked again because the connection may have dropped while publishing.
                if (mqttClient.IsConnected)
                {
                    await mqttClient.DisconnectAsync(MqttClientDisconnectOptionsReason.NormalDisconnection,
                        cancellationToken: CancellationToken.None);
                }
            }


        }
    }

    /// <summary>
    /// Builds and sends one message. The raw serial number appears in neither payload nor topic,
    /// only its lowercase hex SHA-256 hash.
    /// </summary>
    private async Task PublishMessage(IMqttClient client, SensorsData sens)
    {
        string serialNumber = sens.Info.SerialNumber;

        using (SHA256 sha256Hash = SHA256.Create())
        {
            // Convert the serial number to a byte array
            byte[] serialNumberBytes = Encoding.UTF8.GetBytes(serialNumber);

            // Compute the hash
            byte[] hashBytes = sha256Hash.ComputeHash(serialNumberBytes);

            // Convert the hash byte array to a hexadecimal string
            string hashedSerialNumber = BitConverter.ToString(hashBytes).Replace("-", "").ToLower();

            // The payload carries info.serialnumber, eye.value and gps latitude, longitude, date,
            // time and numsat. Eye index, altitude and inclination are not sent.
            JObject jsonPayload = new(
                                    new JProperty("info", new JObject(
                                        new JProperty("serialnumber", hashedSerialNumber)
                                        )),
                                    new JProperty("eye", new JObject(
                                                        new JProperty("value", sens.Eye.Value)
                                                    )),
                                    new JProperty("gps", new JObject(
                                                        new JProperty("latitude", sens.Gps.Latitude),
                                                        new JProperty("longitude", sens.Gps.Longitude),
                                                        new JProperty("date", sens.Gps.Date),
                                                        new JProperty("time", sens.Gps.Time),
                                                        new JProperty("numsat", sens.Gps.Numsat)
                                                    ))
                                );

            // Formatting.None produces compact JSON with no whitespace.
            var jsonString = jsonPayload.ToString(Formatting.None);

            // The topic is EagleData/ followed by the hash, giving one topic per device.
            // AtMostOnce QoS means the broker gives no delivery guarantee and nothing is retried.
            var applicationMessage = new MqttApplicationMessageBuilder()
                .WithTopic(topic + "/" + hashedSerialNumber)
                .WithPayload(jsonString)
                .WithQualityOfServiceLevel(MqttQualityOfServiceLevel.AtMostOnce)
                .Build();

            await client.PublishAsync(applicationMessage, CancellationToken.None);
        }
    }

    /// <summary>
    /// Keeps the GPS date and time strings independent of the machine's culture settings.
    /// </summary>
    private static readonly IFormatProvider InvariantDateTimeFormat = DateTimeFormatInfo.InvariantInfo;

    
}
