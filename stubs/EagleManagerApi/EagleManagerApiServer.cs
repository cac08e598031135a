// Stands in for EagleManager's HTTP API (the Windows program in EagleManager/) for runs and tests on this
// machine: the routes the ASCOM side reads and sets, with the same query parameters and JSON
// shapes (property order as the Eagle6 variant writes them), answered from a BoxState.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace EagleManagerApi
{
    public class EagleManagerApiServer : IDisposable
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private HttpListener _listener;

        public EagleManagerApiServer(BoxState state = null)
        {
            State = state ?? new BoxState();
        }

        /// <summary>The box the routes answer from; lock it to change several fields at once
        /// while the server runs.</summary>
        public BoxState State { get; }

        public int Port { get; private set; }

        public void Start(int port = 1380)
        {
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Prefixes.Add($"http://localhost:{port}/");
            _listener.Start();
            _listener.BeginGetContext(OnRequest, _listener);
        }

        public void Stop()
        {
            _listener?.Close();
            _listener = null;
        }

        public void Dispose() => Stop();

        public static void Main(string[] args)
        {
            var server = new EagleManagerApiServer();
            server.Start(args.Length > 0 ? int.Parse(args[0], Inv) : 1380);
            Console.WriteLine($"listening on http://127.0.0.1:{server.Port}/ ({server.State.Model})");
            Thread.Sleep(Timeout.Infinite);
        }

        private void OnRequest(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            HttpListenerContext context;
            try { context = listener.EndGetContext(result); }
            catch (Exception) { return; }   // stopped
            try
            {
                string json;
                lock (State)
                    json = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                var buffer = json == null ? new byte[0] : Encoding.UTF8.GetBytes(json);
                var response = context.Response;
                response.ContentEncoding = Encoding.UTF8;
                response.ContentLength64 = buffer.Length;
                response.ContentType = "application/json";
                if (context.Request.HttpMethod != "HEAD")
                    response.OutputStream.Write(buffer, 0, buffer.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { context.Response.Close(); } catch (Exception) { }
            }
            try { listener.BeginGetContext(OnRequest, listener); }
            catch (Exception) { }
        }

        /// <summary>The JSON answer of one request path and query, null for "/" (empty body).</summary>
        public string Answer(string path, NameValueCollection query)
        {
            var s = State;
            bool any = s.Model != BoxModel.Eagle3, eye = s.HasEye, motion = s.HasMotion;
            object answer;
            switch (path)
            {
                case "/": answer = null; break;
                case "/getinfo": answer = GetInfo(); break;
                case "/getsupply": answer = GetSupply(); break;
                case "/getregout": answer = GetRegOut(query["idx"]); break;
                case "/getpwrout": answer = GetPwrOut(query["idx"]); break;
                case "/getpwrhub": answer = GetPwrHub(query["idx"]); break;
                case "/setregout": answer = SetRegOut(query); break;
                case "/setpwrout": answer = SetPwrOut(query); break;
                case "/setpwrhub": answer = SetPwrHub(query); break;
                case "/getecco": answer = GetEcco(); break;
                case "/getdarkmode" when any: answer = GetDarkMode(); break;
                case "/geteye" when eye: answer = GetEye(query["idx"]); break;
                case "/getgps" when eye: answer = GetGps(); break;
                case "/getinclination" when motion: answer = GetInclination(); break;
                case "/getmotion" when motion: answer = GetMotion(); break;
                case "/getacceleration" when motion: answer = GetAcceleration(); break;
                case "/getall": answer = GetAll(); break;
                default: answer = Error("Unknown request"); break;
            }
            return answer == null ? null : ToJson(answer);
        }

        // ---- answers (see HttpServer6Service's answer classes) ----

        private class Obj : List<KeyValuePair<string, object>>
        {
            public Obj Add(string key, object value) { Add(new KeyValuePair<string, object>(key, value)); return this; }
        }

        private static Obj Ok(Obj o) => o.Add("result", "OK");

        private static Obj Error(string error) => new Obj().Add("error", error).Add("result", "KO");

        private static double Finite(double v) => double.IsNaN(v) || double.IsInfinity(v) ? 0 : v;

        private static double ToFahrenheit(double celsius) => celsius * 9 / 5 + 32;

        /// <summary>The idx parameter as an int, -1 when it is no number; null when missing.</summary>
        private static int? Index(string text)
        {
            if (text == null)
                return null;
            return int.TryParse(text, NumberStyles.Integer, Inv, out int idx) ? idx : -1;
        }

        private Obj GetInfo() => Ok(new Obj().Add("managerversion", State.ManagerVersion)
            .Add("firmwareversion", State.FirmwareVersion).Add("serialnumber", State.SerialNumber));

        private Obj GetSupply() => Ok(new Obj().Add("supply", State.Supply));

        private Obj GetRegOut(string idxText)
        {
            int? idx = Index(idxText);
            if (idx == null) return Error("Missing 'idx' param");
            if (idx < 5 || idx > 7) return Error("Invalid index");
            var p = State.Ports[idx.Value];
            return Ok(new Obj().Add("voltage", Math.Round(p.VoltageSetting, 1)).Add("voltage_measured", Math.Round(p.Voltage, 1))
                .Add("current", p.Current).Add("power", Math.Round(p.Power, 2)).Add("status", p.Active ? 1 : 0).Add("label", p.Label));
        }

        private Obj GetPwrOut(string idxText)
        {
            int? idx = Index(idxText);
            if (idx == null) return Error("Missing 'idx' param");
            if (idx < 1 || idx > 4) return Error("Invalid index");
            var p = State.Ports[idx.Value];
            return Ok(new Obj().Add("voltage", p.Voltage).Add("current", p.Current).Add("power", Math.Round(p.Power, 2)).Add("label", p.Label));
        }

        private Obj GetPwrHub(string idxText)
        {
            int? idx = Index(idxText);
            if (idx == null) return Error("Missing 'idx' param");
            if (idx < 1 || idx > 4) return Error("Invalid index");
            var u = State.Usbs[idx.Value];
            return Ok(new Obj().Add("status", u.Active ? 1 : 0).Add("label", u.Label));
        }

        private Obj SetRegOut(NameValueCollection query)
        {
            int? idx = Index(query["idx"]);
            if (idx == null) return Error("Missing 'idx' param");
            if (idx < 5 || idx > 7) return Error("Invalid index");
            int i = idx.Value;
            bool done = false;
            if (query["label"] != null)
            {
                State.Ports[i].Label = query["label"];
                done = true;
            }
            if (query["volt"] != null)
            {
                if (!double.TryParse(query["volt"], NumberStyles.Float | NumberStyles.AllowThousands, Inv, out double volt))
                    volt = 0;
                // Below 3 V the port is switched off and the setting kept; above, the setting is
                // capped at 11.5 V and the port switched on.
                if (volt < 3)
                    State.SetPortActive(i, false);
                else
                {
                    State.Ports[i].VoltageSetting = Math.Min(11.5, volt);
                    State.SetPortActive(i, true);
                }
                done = true;
            }
            if (query["state"] != null && int.TryParse(query["state"], out int state))
            {
                State.SetPortActive(i, state > 0);
                done = true;
            }
            return done ? Ok(new Obj()) : Error("Missing 'volt' or 'label' or 'status' param");
        }

        private Obj SetPwrOut(NameValueCollection query)
        {
            int? idx = Index(query["idx"]);
            if (idx == null) return Error("Missing 'idx' param");
            if (idx < 1 || idx > 4) return Error("Invalid index");
            // A label is set alone: a state in the same request is not applied.
            if (query["label"] != null)
            {
                State.Ports[idx.Value].Label = query["label"];
                return Ok(new Obj());
            }
            if (query["state"] != null)
            {
                // A state that is no number counts as 0 (off).
                bool on = int.TryParse(query["state"], NumberStyles.Integer, Inv, out int state) && state != 0;
                State.SetPortActive(idx.Value, on);
                return Ok(new Obj());
            }
            return Error("Missing 'state' or 'label' param");
        }

        private Obj SetPwrHub(NameValueCollection query)
        {
            int? idx = Index(query["idx"]);
            if (idx == null) return Error("Missing 'idx' param");
            if (idx < 1 || idx > 4) return Error("Invalid index");
            if (query["label"] != null)
            {
                State.Usbs[idx.Value].Label = query["label"];
                return Ok(new Obj());
            }
            if (query["state"] != null)
            {
                bool on = int.TryParse(query["state"], NumberStyles.Integer, Inv, out int state) && state != 0;
                State.Usbs[idx.Value].Active = on;
                // As the manager does, the flag of the current port with the same number follows.
                State.Ports[idx.Value].Active = on;
                return Ok(new Obj());
            }
            return Error("Missing 'state' or 'label' param");
        }

        private Obj GetEcco()
        {
            var s = State;
            bool c = s.EccoConnected;
            double R(double v) => c ? Math.Round(Finite(v), 2) : 0;
            double F(double v) => c ? Math.Round(Finite(ToFahrenheit(v)), 2) : 0;
            return Ok(new Obj().Add("ecco", c ? "Connected" : "Not connected")
                .Add("temp", R(s.Temperature)).Add("temp_F", F(Finite(s.Temperature))).Add("hum", c ? Finite(s.Humidity) : 0)
                .Add("pressure", c ? Finite(s.Pressure) : 0).Add("dew", R(s.DewPoint)).Add("dew_F", F(s.DewPoint))
                .Add("temp5", R(s.Temperature5)).Add("temp6", R(s.Temperature6)).Add("temp7", R(s.Temperature7))
                .Add("temp5_F", F(s.Temperature5)).Add("temp6_F", F(s.Temperature6)).Add("temp7_F", F(s.Temperature7))
                .Add("auto5", c ? s.Auto5 : 0).Add("auto6", c ? s.Auto6 : 0).Add("auto7", c ? s.Auto7 : 0)
                .Add("isCelsius", c && s.Celsius ? 1 : 0));
        }

        private Obj GetDarkMode() => Ok(new Obj().Add("darkModeActive", State.DarkMode ? 1 : 0));

        private Obj GetEye(string idxText)
        {
            int idx = 1;
            if (idxText != null)
            {
                idx = (Index(idxText) ?? -1) + 1;   // clients count eyes from 0
                if (idx < 1 || idx > 2) return Error("Invalid index");
            }
            else if (State.Model != BoxModel.Eagle5)   // Eagle5 lists no eyes: eye 1 answers
            {
                for (int e = 1; e <= 2; e++)
                    if (State.EyeActive[e]) { idx = e; break; }
            }
            return Ok(new Obj().Add("index", idx - 1).Add("value", State.SkyBrightness[idx]));
        }

        private Obj GetGps() => Ok(new Obj().Add("latitude", State.Latitude).Add("longitude", State.Longitude)
            .Add("altitude", State.Altitude).Add("date", State.GpsTime.ToString("d", DateTimeFormatInfo.InvariantInfo))
            .Add("time", State.GpsTime.ToString("T", DateTimeFormatInfo.InvariantInfo)).Add("numsat", State.Satellites));

        private Obj GetInclination() => Ok(new Obj().Add("angle", State.EyeActive[2] ? -State.Inclination : State.Inclination)
            .Add("angle_raw", State.Inclination));

        private static long UnixSeconds(DateTime time) => new DateTimeOffset(time).ToUnixTimeSeconds();

        private Obj GetMotion() => new Obj().Add("result", "OK")
            .Add("motions", State.Motions.Select(m => new Obj().Add("timestamp", UnixSeconds(m.Time)).Add("value", m.Value)).ToList());

        private Obj GetAcceleration() => Ok(new Obj().Add("x", State.AccelerationX).Add("y", State.AccelerationY).Add("z", State.AccelerationZ));

        private static Obj ControlStates(List<Record<bool>> states) => new Obj().Add("result", "OK")
            .Add("states", states.Select(r => new Obj().Add("timestamp", UnixSeconds(r.Time)).Add("active", r.Value)).ToList());

        private Obj GetAll()
        {
            var s = State;
            var all = new Obj().Add("info", GetInfo()).Add("supply", GetSupply());
            for (int i = 5; i <= 7; i++) all.Add("regout" + i, GetRegOut(i.ToString(Inv)));
            for (int i = 1; i <= 4; i++) all.Add("pwrout" + i, GetPwrOut(i.ToString(Inv)));
            for (int i = 1; i <= 4; i++) all.Add("pwrhub" + i, GetPwrHub(i.ToString(Inv)));
            if (s.Model != BoxModel.Eagle3) all.Add("darkmode", GetDarkMode());
            if (s.HasEye) all.Add("eye", GetEye(null));
            all.Add("ecco", GetEcco());
            if (s.HasEye) all.Add("gps", GetGps());
            if (s.HasMotion)
                all.Add("inclination", GetInclination()).Add("motion", GetMotion()).Add("acceleration", GetAcceleration());
            if (s.Model == BoxModel.Eagle6)
                all.Add("ctrlin", ControlStates(s.ControlIn)).Add("ctrlout1", ControlStates(s.ControlOut));
            if (s.HasMotion)
                all.Add("com", new Obj().Add("COM", new Dictionary<string, string>(s.ComPorts)).Add("result", "OK"))
                   .Add("virtualcom", new Obj().Add("result", "OK").Add("virtualCOM", new Dictionary<string, string>(s.VirtualComs)));
            return Ok(all);
        }

        // ---- JSON writing (relaxed escaping, as the manager's serializer options) ----

        private static string ToJson(object value)
        {
            var sb = new StringBuilder();
            Write(sb, value);
            return sb.ToString();
        }

        private static void Write(StringBuilder sb, object value)
        {
            switch (value)
            {
                case null: sb.Append("null"); break;
                case string text: WriteString(sb, text); break;
                case bool b: sb.Append(b ? "true" : "false"); break;
                case double d: sb.Append(d.ToString("R", Inv)); break;
                case int _:
                case long _: sb.Append(((IFormattable)value).ToString(null, Inv)); break;
                case Obj o:
                    sb.Append('{');
                    for (int i = 0; i < o.Count; i++)
                    {
                        if (i > 0) sb.Append(',');
                        WriteString(sb, o[i].Key);
                        sb.Append(':');
                        Write(sb, o[i].Value);
                    }
                    sb.Append('}');
                    break;
                case Dictionary<string, string> d:
                    var dict = new Obj();
                    foreach (var kv in d) dict.Add(kv.Key, kv.Value);
                    Write(sb, dict);
                    break;
                case IEnumerable list:
                    sb.Append('[');
                    bool first = true;
                    foreach (var item in list)
                    {
                        if (!first) sb.Append(',');
                        Write(sb, item);
                        first = false;
                    }
                    sb.Append(']');
                    break;
                default: throw new NotSupportedException(value.GetType().Name);
            }
        }

        private static void WriteString(StringBuilder sb, string text)
        {
            sb.Append('"');
            foreach (char c in text)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("X4", Inv));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
