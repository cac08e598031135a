/*
 * Holds the process-wide connection state for an environmental hub and turns the hub's replies
 * into cached sensor objects. The hub is reached over a local HTTP service or, when a ping fails,
 * over a serial port. Connected counts client connections: the first opens a channel through
 * FindComunicationChannel, and the last closes it through CloseComunicationChannel, which resets
 * the shared flags and caches. On the HTTP path, each /getall reply is checked for a manager
 * version and its top-level keys become capability flags; on the serial path, semicolon-separated
 * replies are split into keyed tokens. GetEccoObj serves a reading from eccoData while it is under
 * 500 ms old and otherwise fetches and parses a new one. Every SharedResources member is static,
 * so all drivers in the process share one port, one cache and one set of flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using ASCOM.EagleSwitch.Properties;
using ASCOM.Utilities;
using Newtonsoft.Json.Serialization;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Runtime.Remoting.Contexts;
using static System.Resources.ResXFileRef;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static System.Net.Mime.MediaTypeNames;
namespace ASCOM.EagleSwitch
{
    public static class SharedResources
    {

        /// <summary>
        /// Set true once a channel answers; CheckDevStatus, CheckEagleIsOld and
        /// CloseComunicationChannel clear it again.
        /// </summary>
        public static bool isConnected;
        public static double driverVersion = 3.2;

        /// <summary>
        /// True while the HTTP hub is the active channel; most readers branch on it to choose HTTP
        /// requests or serial commands.
        /// </summary>
        public static bool isWs;
        public static bool isEccoConn;
        /// <summary>
        /// Set when the ping fails and the serial path is chosen; it stays set even if the port
        /// then fails to open.
        /// </summary>
        public static bool isSerialConn;

        /// <summary>
        /// Name of the last port that failed to open or to answer; InitSerial clears it before each
        /// attempt.
        /// </summary>
        public static string invalidCom = "";
        /// <summary>
        /// True when the ECCO reports itself as the second model: on serial by an exact "#ECCO2"
        /// first token, on HTTP by having a pressure value.
        /// </summary>
        public static bool isEcco2 = false;

        /// <summary>
        /// Guards EccoRw so only one command waits for a serial reply; a call arriving meanwhile
        /// gets ERR instead of queuing.
        /// </summary>
        public static bool serialReqInProgress;

        /// <summary>
        /// Overwritten with 0 or 1 by DiscoverSelectedEye.
        /// </summary>
        public static int eyeIdx = 98;

        /// <summary>
        /// Last parsed ECCO reading; its ts stamp drives the cache check in GetEccoObj, and
        /// CloseComunicationChannel clears it.
        /// </summary>
        public static Ecco eccoData = null;
        /// <summary>
        /// Last Eye reading stored by ParseEyeData, whatever index it was requested with.
        /// </summary>
        public static Eye eyeData = null;
        public static EnvData EagleData = null;

        /// <summary>
        /// Cache lifetime in milliseconds for eccoData; see GetEccoObj.
        /// </summary>
        static int cacheExpMs = 500;
        /// <summary>
        /// When true, GetEccoObj fetches on every call.
        /// </summary>
        public static bool DISABLED_CACHE = false;

        /// <summary>
        /// Exact reply that CalibSerialEcco counts as success.
        /// </summary>
        public static string CALIB_OK = "#CAOK!";
        public static string ERR = "ERROR";
        /// <summary>
        /// Placeholder CleanData substitutes for missing values; ParseEccoWsData reads it in
        /// pressure to tell ECCO1 from ECCO2.
        /// </summary>
        public static string NO_VALID_DATA = "--";

        /// <summary>
        /// Set once CleanData meets a Fahrenheit value; nothing shown resets it.
        /// </summary>
        public static bool isF = false;
        /// <summary>
        /// Makes the serial path read the dark-mode flag only from the first parsed reply;
        /// CloseComunicationChannel does not reset it, so a reconnect in the same process skips
        /// that read.
        /// </summary>
        public static bool firstReq = true;

        /// <summary>
        /// Serializes the Connected reference count and the per-device counts in Connect and
        /// Disconnect.
        /// </summary>
        static readonly object lockObject = new object(); //for sync ref count
        /// <summary>
        /// One port object for the whole process, so every driver talks to the hub through the same
        /// serial handle.
        /// </summary>
        static SerialPort s_sharedSerial = new SerialPort();
        public static SerialPort SharedSerial
        {
            get { return s_sharedSerial; }
        }

        /// <summary>
        /// Capability flags filled from the top-level keys of /getall by DiscoverCapabilities; they
        /// all stay false until that runs.
        /// </summary>
        public static bool CanEye = false;
        public static bool CanEcco = false;
        public static bool CanDrkMd = false;
        public static bool CanGps = false;
        public static bool CanGyro = false;
        public static bool CanMotion = false;

        public static bool EagleHas_eye => CanEye;
        public static bool EagleHas_incl => CanGyro;
        public static bool EagleHas_motion => CanMotion;

        /// <summary>
        /// Once true, DiscoverCapabilities returns at once; it isn't reset on disconnect, so the
        /// flags first found persist for the process.
        /// </summary>
        public static bool CheckedCapabilities = false;

        /// <summary>
        /// True when the hub's manager version is missing or below 2.0.0; set by CheckEagleIsOld.
        /// </summary>
        public static bool oldEagleManager;
        public static bool VeryOldEagle => oldEagleManager;

        /// <summary>
        /// Last /getall read by GetEagleData(), shown by the status window. EagleSwitchNumber is
        /// how many of its outlets the window lists.
        /// </summary>
        public static Eagle EagleCache = null;
        public static int EagleSwitchNumber = 11;

        /// <summary>
        /// Number of outstanding Connected=true calls, changed by Connected only inside the lock.
        /// </summary>
        static int s_z = 0;
        /// <summary>
        /// Exposes the raw count; a write here bypasses the lock and the open and close logic in
        /// Connected.
        /// </summary>
        public static int connections
        {
            get { return s_z; }
            set { s_z = value; }
        }

        private static TraceLogger traceLogger = null;

        /// <summary>
        /// Alias of Tracer.
        /// </summary>
        public static TraceLogger tl => Tracer;

        public static TraceLogger Tracer
        {
            // Created lazily, so after CloseComunicationChannel disposes the logger, the next
            // access builds a new one and rereads the enTrace setting.
            get
            {
                if (traceLogger == null) {
                    traceLogger = new TraceLogger("", "JALLETIX_ObservingConditions");
                    if (Properties.Settings.Default.enTrace) {
                        traceLogger.Enabled = true;
                    }
                    else {
                        traceLogger.Enabled = false;
                    }
                }
                return traceLogger;
            }
        }

        public static bool Connected
        {
            get { return isConnected; }
            // Reference-counted open and close. Example: two drivers connect, and the count goes 0
            // to 1 (channel opened) and then 1 to 2; their disconnects take it 2 to 1 and then 1
            // to 0, and only the last closes the channel.
            set
            {
                lock (lockObject) {
                    if (value) {
                        if (s_z == 0) {
                            FindComunicationChannel();
                        }
                        s_z += 1;
                    }
                    else {
                        s_z -= 1;
                        if (s_z <= 0) {
                            CloseComunicationChannel();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Tries HTTP first: a successful ping selects the hub, and /getall is then read to check
        /// the manager version and fill capabilities. An outdated manager leaves both channels off
        /// and returns before any ECCO read. When the ping fails, the serial port is opened from
        /// the saved COM setting. Either path that continues ends in GetEccoObj, which primes the
        /// ECCO cache.
        /// </summary>
        public static void FindComunicationChannel()
        {
            if (PingEagle()) {
                isWs = true;
                // Set before the first request; CheckEagleIsOld clears it again when the version
                // is too old.
                isConnected = true;
                string init_res = GetEagleData("getall");
                CheckEagleIsOld(init_res);
                DiscoverCapabilities(init_res);
                if (oldEagleManager) {
                    isWs = false;
                    isConnected = false;
                    return;
                }
            }
            else {
                isWs = false;
                isSerialConn = true;
                // An already-open port is reused, and isConnected is left as it was.
                if (!SharedResources.SharedSerial.IsOpen) {
                    isConnected = InitSerial();
                }

            }
            GetEccoObj();
        }

        public static void CloseComunicationChannel()
        {
            // The serial port is closed only when it was the active channel; the HTTP path has
            // nothing to tear down here.
            if (!isWs) {
                //send disconnect only when not ws
                SharedResources.SharedSerial.Close();
                SharedResources.SharedSerial.Dispose();
            }
            // Resets every connection flag and cached reading; CheckedCapabilities, the Can*
            // flags, firstReq and the count in Connected are left as they are.
            isWs = false;
            isEccoConn = false;
            isConnected = false;
            invalidCom = "";
            isEcco2 = false;
            eccoData = null;
            eyeData = null;
            EagleData = null;
            // The trace logger is disposed with the channel; Tracer recreates it on next use.
            if (traceLogger != null) {
                traceLogger.Enabled = false;
                traceLogger.Dispose();
            }
            traceLogger = null;
            isSerialConn = false;
        }

        /// <summary>
        /// Parses the reply as JSON and reads info.managerversion; the dots are removed and the
        /// digits are read as one integer. Example: "2.1.0" gives 210, which passes the 200
        /// threshold, while "1.9.5" gives 195 and marks the manager old. A missing info object or
        /// version also marks it old.
        /// </summary>
        public static void CheckEagleIsOld(string data)
        {
            JObject res = JObject.Parse(data);
            if (res != null && res.ContainsKey("info")) {
                var version = res.SelectToken("info.managerversion")?.ToString();
                if (!string.IsNullOrEmpty(version) && int.TryParse(version.Replace(".", ""), out int version_int)) {
                    Tracer.LogMessage("DEBUG/checkManagerVer", $"ver: {version_int}");
                    if (version_int >= 200) {
                        oldEagleManager = false;
                        return;
                    }
                }
            }
            // Reached when no version is found or it is older than 2.0.0
            oldEagleManager = true;
            // The channel is closed directly; the shared count is left to the Connected calls
            // that own it.
            CloseComunicationChannel();
            isWs = false;
            isConnected = false;
            // A modal message box, so the calling request waits until the user dismisses it.
            MessageBox.Show(
               $"You have an old version of EagleManager installed. Please update it from our website.",
               "EagleManager outdated",
               MessageBoxButtons.OK,
               MessageBoxIcon.Hand
            );
        }


        /// <summary>
        /// Refreshes the connection flags from a /getall read. With no reply, the HTTP path is
        /// dropped, and the connected and ECCO flags are cleared only when the serial port isn't
        /// open either. With a reply, the hub is marked connected and the parsed data is stored in
        /// EagleData; an ECCO reported as "Not connected" clears the ECCO flags.
        /// </summary>
        public static void CheckDevStatus()
        {
            EnvData res = GetEagleObj();
            if (res == null) {
                isWs = false;
                if (!SharedResources.SharedSerial.IsOpen) {
                    isConnected = false;
                    isEcco2 = false;
                    isEccoConn = false;
                }
            }
            else {
                isWs = true;
                isConnected = true;
                EagleData = new EnvData();
                EagleData = res;
                if (EagleData.ecco.ecco == "Not connected") {
                    isEcco2 = false;
                    isEccoConn = false;
                }
            }
        }

        // ------------------ UPDATE DARKMODE ------------------ 
        public static void UpdateDrkmStatus(int data)
        {
            // Values other than 0 and 1 are only logged; anything but 1 then counts as off.
            if (data > 1 || data < 0) {
                Tracer.LogMessage("DEBUG/CheckDrkm/ERROR", $"bad drkmd flag received: {data}");
            }
            var darkmd = (data == 1);
            // The serial path stores the inverse, matching SetDrkmSerialEcco, which sends 0 when
            // dark mode is enabled.
            if (isWs) {
                Properties.Settings.Default.enDrkMd = darkmd;
            }
            else {
                Properties.Settings.Default.enDrkMd = !darkmd;
            }
        }


        // ------------------ GET ALL ------------------  
        public static EnvData GetEnvData()
        {
            // Builds a fresh EnvData carrying only the ECCO part, from /getall over HTTP or from
            // GetEccoObj over serial, and returns null when neither gives a reading. The HTTP
            // branch bypasses the GetEccoObj cache, while the serial branch may return a cached
            // reading.
            var updated = false;
            var newData = new EnvData();
            if (isWs) {
                EnvData eagleObj = GetEagleObj();
                if (eagleObj != null) {
                    var parsedData = ParseEccoWsData(eagleObj.ecco);
                    if (parsedData != null) {
                        newData.ecco = parsedData;
                        updated = true;
                    }
                    else {
                        Tracer.LogMessage("DEBUG/GetEnvData/warning", "no ecco data found");
                    }
                }
                else {
                    Tracer.LogMessage("DEBUG/GetEnvData/ERROR", "didn't received res from eagle");
                }
            }
            else {
                var eccores = GetEccoObj();
                if (eccores != null) {
                    newData.ecco = eccores;
                    updated = true;
                    Tracer.LogMessage("DEBUG/GetEnvData", "newData: " + eccores.temp6);
                }
                else {
                    Tracer.LogMessage("DEBUG/GetEnvData/ERROR", "eccodata is null");
                }
            }


            if (updated) {
                return newData;
            }
            else {
                return null;
            }
        }


        // ------------------ GET READABLE REQUEST ------------------ 
        public static void DiscoverCapabilities(string res)
        {
            // Runs once per process: after the first successful call, the flags stay as first
            // found.
            if (CheckedCapabilities) {
                return;
            }
            // Only the top-level keys matter; a key present with any value, even null, sets its
            // flag.
            IDictionary<string, JToken> dic1 = JObject.Parse(res);
            CanEye = dic1.ContainsKey("eye");
            Tracer.LogMessage("Eagle", $"CanEye: {CanEye}");
            CanEcco = dic1.ContainsKey("ecco");
            Tracer.LogMessage("Eagle", $"CanEcco: {CanEcco}");
            CanDrkMd = dic1.ContainsKey("darkmode");
            Tracer.LogMessage("Eagle", $"CanDrkMd: {CanDrkMd}");
            CanGps = dic1.ContainsKey("gps");
            Tracer.LogMessage("Eagle", $"CanGps: {CanGps}");
            CanGyro = dic1.ContainsKey("inclination");
            Tracer.LogMessage("Eagle", $"CanGyro: {CanGyro}");
            CanMotion = dic1.ContainsKey("motion");
            Tracer.LogMessage("Eagle", $"CanMotion: {CanMotion}");
            CheckedCapabilities = true;
        }

        /// <summary>
        /// Reads /getall, marks an outdated manager and discovers the capabilities from it.
        /// </summary>
        public static void DiscoverCapabilities()
        {
            // GetEagleData returns an empty string on any request failure, so a length of zero
            // means no reply.
            string data = GetEagleData("getall");
            if (data.Length < 1) {
                return;
            }
            CheckEagleIsOld(data);
            DiscoverCapabilities(data);
        }

        /// <summary>
        /// Opens the shared port on the COM name saved in settings at 9600 baud, 8 data bits, no
        /// parity and one stop bit, with one-second read and write timeouts and a carriage return
        /// as line end. An already-open port returns true unchanged, and a missing or empty name
        /// returns false. A failed open is logged, its name is kept in invalidCom, and the result
        /// comes from IsOpen.
        /// </summary>
        public static bool InitSerial()
        {
            string comSaved = Settings.Default.COMport;
            if (SharedResources.SharedSerial.IsOpen) {          //ASCOM SPEC if connected, ignore dev.Connected=true!
                Tracer.LogMessage("DEBUG/InitSerial/ERROR", "COM already connected, skipping init");
                return true;
            }
            else if (comSaved == null) {
                Tracer.LogMessage("DEBUG/InitSerial/ERROR", "no com saved, abort com init!");
                return false;
            }
            else if (comSaved.Length < 1) {
                Tracer.LogMessage("DEBUG/InitSerial/ERROR", "com saved is not valid, abort com init!");
                return false;
            }

            Console.WriteLine("try to open COM: " + comSaved);
            try {
                invalidCom = "";
                SharedResources.SharedSerial.PortName = comSaved;
                SharedResources.SharedSerial.BaudRate = 9600;
                SharedResources.SharedSerial.Parity = Parity.None;
                SharedResources.SharedSerial.StopBits = StopBits.One;
                SharedResources.SharedSerial.DataBits = 8;
                SharedResources.SharedSerial.Handshake = Handshake.None;
                SharedResources.SharedSerial.ReadTimeout = 1000;
                SharedResources.SharedSerial.WriteTimeout = 1000;
                // ReadLine in EccoRw ends a reply at this carriage return.
                SharedResources.SharedSerial.NewLine = "\r";
                SharedResources.SharedSerial.Open();
                Console.WriteLine($"serial com isOpen?: { SharedResources.SharedSerial.IsOpen}");
            }
            catch (Exception ex) {
                invalidCom = comSaved;
                Console.WriteLine($"failed to open com {comSaved}, ex:{ex}");
            }
            return SharedResources.SharedSerial.IsOpen;
        }

        public static bool ConnectSerialEcco()
        {
            return InitSerial();
        }
        // ------------------ SERIAL ------------------ 
        private static string GetSerialEcco()
        {
            // Sends the read command; the reply is the semicolon-separated packet that GetEccoObj
            // splits.
            return EccoRw("#GW!");
        }

        private static bool CalibSerialEcco()
        {
            // Only the exact CALIB_OK reply counts; ERR from EccoRw or any other text gives false.
            if (EccoRw("#CA!") == CALIB_OK) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Sends the requested state as #SL;n! and returns the raw reply, or ERR when the port is
        /// closed or busy.
        /// </summary>
        public static string SetDrkmSerialEcco(bool drkmdEn)
        {
            int send_drkmd;
            if (drkmdEn) {
                send_drkmd = 0; // 0 = off | 1 = on
            }
            else {
                send_drkmd = 1;
            }
            return EccoRw($"#SL;{send_drkmd}!");
        }

        /// <summary>
        /// Writes one command and blocks for one reply line, up to the one-second timeouts set in
        /// InitSerial. A closed port, a pending request, or any write or read exception yields ERR,
        /// so callers compare with ERR rather than catching. A failure also records the port in
        /// invalidCom.
        /// </summary>
        private static string EccoRw(string cmd)
        {
            if (!SharedResources.SharedSerial.IsOpen) {
                Tracer.LogMessage("DEBUG/EccoRw/ERROR", "COM not opened!");
                return ERR;
            }

            if (serialReqInProgress) {
                Tracer.LogMessage("DEBUG/EccoRw/ERROR", "waiting another res, discard this");
                return ERR;
            }
            // Set before writing and cleared on both exits, so a timeout doesn't leave the port
            // marked busy.
            serialReqInProgress = true;
            try {
                SharedResources.SharedSerial.WriteLine(cmd);
                var response = SharedResources.SharedSerial.ReadLine().Trim();
                serialReqInProgress = false;
                return response;
            }
            catch (Exception ex) {
                invalidCom = SharedResources.SharedSerial.PortName;
                SharedResources.Tracer.LogMessage("DEBUG/EccoRw/ERROR", $"ex: {ex}");
                serialReqInProgress = false;
                return ERR;
            }

        }

        /// <summary>
        /// Trims the text and strips carriage returns and line feeds anywhere in the string.
        /// </summary>
        private static string CleanResSerial(string res)
        {
            res = res.Trim();
            res = res.Replace("\r", "");
            res = res.Replace("\n", "");
            res = res.Replace("\n", "").Replace("\r", "");
            return res;
        }

        // ------------------ GET WEBSOCKET ------------------ 
        private static Ecco GetWsEcco()
        {
            // An empty string means the request failed.
            var reqdata = GetEagleData("getecco");
            if (reqdata.Length < 1) {
                Tracer.LogMessage("DEBUG/GetWsEcco/ERROR", "req from eagle is null");
                return null;
            }
            // The /getecco body is deserialized straight into Ecco.
            return JsonConvert.DeserializeObject<Ecco>(reqdata);
        }

        /// <summary>
        /// Copies an HTTP ECCO reading into a new eccoData and stamps it for the cache. Each
        /// measured value is cleaned through CleanData, while the Fahrenheit fields and auto states
        /// are kept as received. Any exception while copying is logged and yields null.
        /// </summary>
        private static Ecco ParseEccoWsData(Ecco newdata) // ECCO WS DATA 
        {
            try {
                var envData = newdata;
                // The hub reports a missing ECCO with this literal text.
                if (envData.ecco != "Not connected") {
                    isEccoConn = true;
                    eccoData = new Ecco {
                        ecco = envData.ecco,
                        temp = CleanData(envData.temp),
                        temp_F = envData.temp_F,
                        hum = CleanData(envData.hum),
                        pressure = CleanData(envData.pressure),
                        temp5 = CleanData(envData.temp5),
                        temp6 = CleanData(envData.temp6),
                        temp7 = CleanData(envData.temp7),
                        temp5_F = envData.temp5_F,
                        temp6_F = envData.temp6_F,
                        temp7_F = envData.temp7_F,
                        dew = CleanData(envData.dew),
                        dew_F = envData.dew_F,
                        auto5 = envData.auto5,
                        auto6 = envData.auto6,
                        auto7 = envData.auto7,
                        isCelsius = envData.isCelsius,
                        ts = DateTimeOffset.Now.ToUnixTimeMilliseconds()
                    };
                    // Pressure is the model marker: after CleanData, an absent pressure is "--"
                    // and means ECCO1, while any other value means ECCO2.
                    if (eccoData.pressure == NO_VALID_DATA) {
                        eccoData.sn = "ECCO1";
                        isEcco2 = false;
                    }
                    else {
                        eccoData.sn = "ECCO2";
                        isEcco2 = true;
                    }
                    return eccoData;
                }
                else {
                    // Logs only on the transition from connected, so repeated polls of a missing
                    // ECCO don't flood the trace.
                    if (isEccoConn) {
                        Tracer.LogMessage("DEBUG/ParseEccoWsData/ERROR", "ECCO is disconnected from EAGLE");
                    }
                    isEccoConn = false;
                    return null;
                }
            }
            catch (Exception ex) {
                Tracer.LogMessage("DEBUG/ParseEccoWsData/ERROR", $"ex: {ex}");
                return null;
            }
        }


        // ------------------ METHODS ------------------

        #region function

        // ------------------ METHODS ECCO ------------------ 
        public static Ecco GetEccoObj()
        {
            // Cache check: with ts 1000 and now 1400, the age is 400 ms, under 500, so the cached
            // object is returned; at 1600 the age is 600 ms and a new read follows.
            if (eccoData != null && !DISABLED_CACHE) {
                //If the DISABLED_CACHE is not active, no new data will be requested until after 'n' milliseconds
                var nowMili = DateTimeOffset.Now;
                if ((nowMili.ToUnixTimeMilliseconds() - eccoData.ts) < cacheExpMs) {
                    return eccoData;
                }
            }


            // Over HTTP, the reply goes through ParseEccoWsData, which also refreshes the cache.
            if (isWs) {
                var newData = GetWsEcco();
                if (newData == null) {
                    Tracer.LogMessage("DEBUG/GetEccoObj/ERROR", "req from eagle is null");
                    return null;
                }
                return ParseEccoWsData(newData);
            }
            else {
                string serial_res = GetSerialEcco();
                // A reply shorter than two characters and ERR from EccoRw both mean no reading,
                // and the cache is left as it was.
                if (serial_res.Length < 2) {
                    return null;
                }
                else if (serial_res == ERR) {
                    return null;
                }
                serial_res = serial_res.Trim();
                // Each token carries a key prefix followed by its value, which ParseEccoSerialData
                // looks up by key.
                string[] tokens = serial_res.Split(';');
                // The first token names the device; anything without #ECCO marks the ECCO as
                // disconnected.
                if (!tokens[0].Contains("#ECCO")) {
                    isEccoConn = false;
                    return null;
                }
                else if (tokens[0].Equals("#ECCO2")) {
                    isEcco2 = true;
                }
                else {
                    isEcco2 = false;
                }
                // Firmware comes from the first token containing FW, with that text removed. Only
                // "1.0" and "2.0" are handled, and they differ only in the keys of the three
                // external sensors (T5–T7 versus T1–T3).
                var ver = tokens.FirstOrDefault(s => s.Contains("FW")).Replace("FW", "").Trim();
                Tracer.LogMessage("DEBUG/getEccoObj", $"fw ver: {ver}");
                if (ver == "1.0") {
                    eccoData = new Ecco {
                        sn = ParseEccoSerialData(tokens, "Sn"),
                        temp = ParseEccoSerialData(tokens, "Ta"),    // Temperature #SZT75!
                        hum = ParseEccoSerialData(tokens, "Ha"),      // Humidity #SZT75!                            
                        pressure = ParseEccoSerialData(tokens, "Pa"), // Air pressure #SZT75!
                        temp5 = ParseEccoSerialData(tokens, "T5"),   // External temperature sensor 1 #SZT75!
                        temp6 = ParseEccoSerialData(tokens, "T6"),   // External temperature sensor 2 #SZT75!
                        temp7 = ParseEccoSerialData(tokens, "T7"),   // External temperature sensor 3 #SZT75!
                        ts = DateTimeOffset.Now.ToUnixTimeMilliseconds()

                    };
                    // Dark mode is taken from the Ls token only on the first reply after start;
                    // later replies leave the setting alone.
                    if (firstReq) {
                        UpdateDrkmStatus(Int32.Parse(ParseEccoSerialData(tokens, "Ls")));
                        firstReq = false;
                    }
                    var stauts = ParseEccoSerialData(tokens, "St");
                    eccoData.auto5 = 0;
                    eccoData.auto6 = 0;
                    eccoData.auto7 = 0;
                    // ErrorManager decodes the St status word into the three auto states, writing
                    // them through ref straight into the new object.
                    ErrorManager(stauts, ref eccoData.auto5, ref eccoData.auto6, ref eccoData.auto7);
                }
                else if (ver == "2.0") {
                    eccoData = new Ecco {
                        sn = ParseEccoSerialData(tokens, "Sn"),
                        temp = ParseEccoSerialData(tokens, "Ta"),   // Temperature
                        hum = ParseEccoSerialData(tokens, "Ha"),    // Humidity 
                        pressure = ParseEccoSerialData(tokens, "Pa"), // Air pressure
                        temp5 = ParseEccoSerialData(tokens, "T1"),  // External temperature sensor 1
                        temp6 = ParseEccoSerialData(tokens, "T2"),  // External temperature sensor 2
                        temp7 = ParseEccoSerialData(tokens, "T3"),   // External temperature sensor 3
                        ts = DateTimeOffset.Now.ToUnixTimeMilliseconds()
                    };
                    if (firstReq) {
                        UpdateDrkmStatus(Int32.Parse(ParseEccoSerialData(tokens, "Ls")));
                        firstReq = false;
                    }
                    var stauts = ParseEccoSerialData(tokens, "St");
                    eccoData.auto5 = 0;
                    eccoData.auto6 = 0;
                    eccoData.auto7 = 0;
                    ErrorManager(stauts, ref eccoData.auto5, ref eccoData.auto6, ref eccoData.auto7);
                }
                else {
                    Tracer.LogMessage("DEBUG/getEccoObj/error", $"fw ver: {ver}, this ver IS NOT SUPPORTED!");
                    return null;
                }


                // Dew point is computed here from the parsed temperature and humidity rather than
                // read from the packet.
                eccoData.dew = CalcDewPoint(eccoData.temp, eccoData.hum);  // dew
                eccoData.ecco = "Connected";
                isEccoConn = true;
                return eccoData;
            }
        }

        public static void CalibEcco()
        {
            // Calibration is sent only over serial; over HTTP the call does nothing.
            if (!isWs) {
                CalibSerialEcco();
            }
        }

        /// <summary>
        /// Maps the placeholders N.A., -- and --- and an empty string to NO_VALID_DATA. A value
        /// containing ºF is converted to Celsius and sets isF; for example, "68ºF" becomes "20".
        /// Anything else passes through unchanged.
        /// </summary>
        private static string CleanData(string data)
        {
            if (data == "N.A." || data == "--" || data == "---" || data.Length < 1) {
                return NO_VALID_DATA;
            }
            else if (data.Contains("ºF")) {
                isF = true;
                return FtoC_str(data.Replace("ºF", ""));
            }
            return data;
        }

        /// <summary>
        /// Finds the first token containing the key, strips the key and trims the rest. Placeholder
        /// values become "NaN", as does a missing key. For temperature, humidity and pressure keys,
        /// the value is treated as having two implied decimals, so a point is inserted two
        /// characters from the end: "Ta2345" gives "23.45". Matching is a substring test, so the
        /// first token containing the key anywhere wins.
        /// </summary>
        private static string ParseEccoSerialData(string[] arr, string key)
        {
            string result = "NaN";
            // Find string containing the specified key
            int keyIndex = Array.FindIndex(arr, s => s.Contains(key));
            // Extract the value from the string
            if (keyIndex != -1) {
                result = arr[keyIndex].Replace(key, "").Trim();
                if (result == "N.A." || result == "--" || result == "---") {
                    result = "NaN";
                }
                else if (key.Contains("T") || key.Contains("Ha") || key.Contains("Pa")) {
                    result = result.Insert(result.Length - 2, ".");
                }
            }
            else {
                Console.WriteLine("key " + key + " not found in packet!");
            }

            return result;
        }

        /// <summary>
        ///  Take a number in String format (possibly with comma as separator, but in any way in the decimal form, 
        ///  and convert it in the Double()
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Double ConvertEccoMeasurement(string data)
        {
            // Invariant culture, so "." is the decimal point whatever the machine's locale.
            var converted = Double.Parse(data, CultureInfo.InvariantCulture);
            return converted;
        }

        /// <summary>
        /// Takes a value in Fahrenheit (String) and converts it in C (returning a string)
        /// </summary>
        /// <param name="fahStr"></param>
        /// <returns></returns>
        public static string FtoC_str(string fahStr)
        {
            // Example: "68" gives (68 − 32) × 5 / 9 = 20, returned as "20"; results are rounded to
            // two decimals and written with a point.
            var converted = ((Double.Parse(fahStr, CultureInfo.InvariantCulture) - 32) * 5.0 / 9.0);
            return Math.Round(converted, 2).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns "NaN" when either input is the N.A. placeholder; otherwise both strings are
        /// parsed as invariant-culture numbers.
        /// </summary>
        public static string CalcDewPoint(string temp, string humi)
        {
            // Calc Dew Point
            if (temp == "N.A." || humi == "N.A.") {
                return "NaN";
            }
            var t = ConvertEccoMeasurement(temp);
            var h = ConvertEccoMeasurement(humi);

            //This formula uses the Magnus formula to calculate the dew point temperature (Td) using the temperature and relative humidity
            //IT COMES FROM HERE: https://ams.confex.com/ams/older/16AGF/techprogram/paper_69920.htm
            //Formulation for Magnus    es(T)=a*10^(b×T/(c + T))

            var A = 6.11 * Math.Pow(10, 7.5 * t / (237.7 + t));   //calculate vapor pressure

            var C = h * A / 100;      // calculate actual vapor pressure

            // Inverts the Magnus form on the actual vapor pressure. Example: t = 20 and h = 50
            // give A ≈ 23.34, C ≈ 11.67 and ln C ≈ 2.457, so Td ≈ (−430.22 + 584.06) / 16.62 ≈
            // 9.25.
            var Td = (-430.22 + 237.7 * Math.Log(C)) / (-Math.Log(C) + 19.08);
            // ToString uses the current culture, so a comma decimal separator is swapped for a
            // point to keep the output invariant.
            return Math.Round(Td, 2).ToString().Replace(",", ".");


        }

        /// <summary>
        /// Decodes the decimal status into three auto states of 0, 1 or 2. The number is written as
        /// three hex digits, and each digit becomes an 8-character binary string, so indices 0–3 of
        /// each BitArray are always false and index 7 holds the digit's lowest bit. Example: status
        /// 0 gives "000" with every bit false, so all three states are 1. Status 256 gives "100",
        /// which sets StHighArray[7], so state5 becomes 2. A parse failure is logged, and the refs
        /// keep what they held.
        /// </summary>
        private static void ErrorManager(string status, ref int state5, ref int state6, ref int state7)
        {
            try {
                int statusInt = Int32.Parse(status);
                var eccoStatus = statusInt.ToString("X3");
                string StHigh = Convert.ToString(Convert.ToInt32(eccoStatus[0].ToString(), 16), 2).PadLeft(8, '0');
                string StLow = Convert.ToString(Convert.ToInt32(eccoStatus[1].ToString(), 16), 2).PadLeft(8, '0');
                string StEx = Convert.ToString(Convert.ToInt32(eccoStatus[2].ToString(), 16), 2).PadLeft(8, '0');
                var StHighArray = new BitArray(StHigh.Select(c => c == '1').ToArray());
                var StLowArray = new BitArray(StLow.Select(c => c == '1').ToArray());
                var StExArray = new BitArray(StEx.Select(c => c == '1').ToArray());

                state5 = 0;
                if (!StLowArray[6]) {
                    state5 = 1;
                    if (StHighArray[7]) {
                        state5 = 2;
                    }
                }
                state6 = 0;
                if (!StLowArray[7]) {
                    state6 = 1;
                    if (StLowArray[4]) {
                        state6 = 2;
                    }
                }
                state7 = 0;
                if (!StExArray[4]) {
                    state7 = 1;
                    if (StLowArray[5]) {
                        state7 = 2;
                    }
                }

            }
            catch (Exception ex) {
                Tracer.LogMessage("DEBUG/ErrManager/ERROR", $"ex: {ex}");
            }
        }

        // ------------------ METHODS OAG ------------------ 
        public static string GetEagleData(string par)
        {
            // Any failure, whether connecting, an HTTP error status or reading, is logged and
            // turned into an empty string, which the length checks in its callers treat as no
            // reply.
            try {
                // Each call builds a new request to EagleUrl followed by the endpoint and any
                // query, such as getall or geteye?idx=0.
                var request = (HttpWebRequest)WebRequest.Create($"{EagleUrl}/{par}");
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                using (var response = (HttpWebResponse)request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var reader = new StreamReader(stream)) {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex) {
                Tracer.LogMessage("DEBUG/GetEagleData/ERROR", $"ex {ex}");
                return "";
            }
        }

        /// <summary>
        /// Reads /getall: EagleCache gets the status window's model, and the drivers' model is
        /// returned. Null when the hub gives no usable reply or is outdated.
        /// </summary>
        public static ASCOM.LocalServer.Eagle GetEagleData()
        {
            string data = GetEagleData("getall");
            if (data.Length < 1) {
                return null;
            }
            // CheckEagleIsOld runs on every read, so an outdated manager closes the channel here
            // as well.
            CheckEagleIsOld(data);
            if (oldEagleManager) {
                return null;
            }
            try {
                // EagleCache is assigned before the second parse, so it can be updated even when
                // the returned model fails to parse.
                EagleCache = JsonConvert.DeserializeObject<Eagle>(data);
                return JsonConvert.DeserializeObject<ASCOM.LocalServer.Eagle>(data);
            }
            catch (Exception ex) {
                Tracer.LogMessage("DEBUG/GetEagleData/ERROR", $"parsing, ex:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Sends a HEAD request to the base URL with an 800 ms timeout, and only HTTP 200 counts as
        /// present. Only WebException is caught, which covers timeouts, refused connections and
        /// error statuses.
        /// </summary>
        public static bool PingEagle()
        {
            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(EagleUrl);
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.Method = "HEAD";
                request.Timeout = 800;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch (WebException ex) {
                //This means no response for the ping
                Tracer.LogMessage("DEBUG/CheckEagle/ERROR", $"ex:{ex}");
                return false;
            }
        }

        /// <summary>
        /// Compares the default eye reading (the cached eyeData or a fresh index-99 request) with
        /// the index 0 reading; values within 1 of each other set eyeIdx to 0, otherwise 1.
        /// Example: 10.3 against 10.9 differ by 0.6, giving 0. A null reading throws inside the
        /// try, so the failure is logged and eyeIdx keeps its value.
        /// </summary>
        public static void DiscoverSelectedEye()
        {
            if (!CanEye) {
                // Pointless to call
                return;
            }
            try {
                float eye99data;
                if (eyeData != null) {
                    eye99data = (float)eyeData.value;
                }
                else {
                    eye99data = (float)(GetEye(99).value);
                }

                // GetEye stores each reading in eyeData, so after this call eyeData holds the
                // index 0 value.
                float eye0data = (float)(GetEye(0).value);

                // Compare the values and set the eyeIdx property
                if (Math.Abs(eye99data - eye0data) < 1f) {
                    eyeIdx = 0;
                }
                else {
                    eyeIdx = 1;
                }

            }
            catch (Exception ex) {
                SharedResources.Tracer.LogMessage("DEBUG/DiscoverSelectedEye/ERROR", $"ex: {ex}");
            }
        }

        // ------------------ GET ALL ------------------ 
        public static EnvData GetEagleObj()
        {
            // Only meaningful on the HTTP path; serial callers get null.
            if (!isWs) {
                Tracer.LogMessage("DEBUG/GetEagleObj/ERROR", $"ws is not connected!");
                return null;
            }
            string data = GetEagleData("getall");
            if (data.Length < 1) {
                Tracer.LogMessage("DEBUG/GetEagleObj/ERROR", $"ERR: req from eagle is null");
                return null;
            }
            else {
                // Every /getall read rechecks the manager version and, on the first read only,
                // fills the capabilities.
                CheckEagleIsOld(data);
                DiscoverCapabilities(data);
                if (oldEagleManager) {
                    return null;
                }
                EnvData res = null;
                try {
                    res = JsonConvert.DeserializeObject<EnvData>(data);
                }
                catch (Exception ex) {
                    Tracer.LogMessage("GetEagleObj/ERROR", $"parsing, ex:{ex}");
                }
                // The dark-mode flag is fetched with a second request only when the hub lists it
                // and the main reply parsed.
                if (res != null && CanDrkMd) {
                    var darkmode = JsonConvert.DeserializeObject<Darkmode>(GetEagleData("getdarkmode"));
                    if (darkmode != null) {
                        UpdateDrkmStatus(darkmode.darkModeActive);
                    }
                }

                return res;
            }
        }

        // ------------------ GET EACH ------------------ 
        public static Eye ParseEyeData(Eye newData)
        {
            // An error field in the reply rejects it; otherwise only value is kept, in a new Eye
            // that also replaces eyeData. A null reply or any exception gives null.
            try {
                if (newData.error != null) {
                    Tracer.LogMessage("DEBUG/ParseEyeData/ERROR", $"found {newData.error}, aborting");
                    return null;
                }
                eyeData = new Eye {
                    value = newData.value,
                };
                return eyeData;
            }
            catch (Exception ex) {
                Tracer.LogMessage("DEBUG/ParseEyeData/ERROR", $"ex: {ex}");
                return null;
            }
        }

        /// <summary>
        /// Index 99 selects the plain geteye endpoint, and any other index is sent as idx. Both
        /// need the HTTP path and a hub whose capabilities were read and include an eye.
        /// </summary>
        public static Eye GetEye(int idx = 99)
        {
            if (!isWs) {
                Tracer.LogMessage("DEBUG/GetEye/ERROR", $"ws is not connected!");
                return null;
            }
            if (!CheckedCapabilities || !CanEye) {
                Tracer.LogMessage("GetEye/ERROR", $"this eagle hasn't eye sensor");
                return null;
            }
            string data;
            if (idx == 99) {
                data = GetEagleData("geteye");
            }
            else {
                data = GetEagleData($"geteye?idx={idx}");
            }
            return ParseEyeData(JsonConvert.DeserializeObject<Eye>(data));
        }

        /// <summary>
        /// Read once when the class is initialized; later changes to useCustomWs or customEagleUrl
        /// don't reach it in this process.
        /// </summary>
        private static string EagleUrl = Properties.Settings.Default.useCustomWs ? Properties.Settings.Default.customEagleUrl : "http://localhost:1380";

        /// <summary>
        /// Per-device-id connection counts, kept separately from the channel count in Connected.
        /// </summary>
        private static readonly Dictionary<string, DeviceHardware> connectedDevices = new Dictionary<string, DeviceHardware>();
        /// <summary>
        /// Creates the entry on first use and increments it under lockObject; calling again with
        /// the same id adds another reference rather than a duplicate entry.
        /// </summary>
        public static void Connect(string deviceId)
        {
            lock (lockObject) {
                if (!connectedDevices.ContainsKey(deviceId)) {
                    connectedDevices.Add(deviceId, new DeviceHardware());
                }
                connectedDevices[deviceId].count++;
            }
        }

        /// <summary>
        /// Decrements under the lock and removes the entry at zero; an unknown id is ignored.
        /// </summary>
        public static void Disconnect(string deviceId)
        {
            lock (lockObject) {
                if (connectedDevices.ContainsKey(deviceId)) {
                    connectedDevices[deviceId].count--;
                    if (connectedDevices[deviceId].count <= 0) {
                        connectedDevices.Remove(deviceId);
                    }
                }
            }
        }

        /// <summary>
        /// True only for an id with a live entry; since entries are removed at zero, the count
        /// check passes whenever the key exists.
        /// </summary>
        public static bool IsConnected(string deviceId)
        {
            return connectedDevices.ContainsKey(deviceId) && connectedDevices[deviceId].count > 0;
        }
        #endregion
    }
    /// <summary>
    /// Holds one device id's reference count for Connect and Disconnect.
    /// </summary>
    public class DeviceHardware
    {
        internal int count { get; set; }

        internal DeviceHardware()
        {
            this.count = 0;
        }
    }
}
