using System.Globalization;
using System.IO.Pipes;
using EagleManager.Contracts.Services;

namespace EagleManager.Extensions
{
    /// <summary>
    /// Client of the privileged worker service that owns the virtual COM port pairs and may set the
    /// system clock. One request line per connection on a local named pipe, answered by one line:
    /// "OK[ data]" or "ERR message".
    /// </summary>
    public static class JALLETIXWorkerConnectionExtension
    {
        public const string PipeName = "ComPairWorker";
        private const int ConnectTimeout = 1000;

        /// <summary>
        /// The public port is the one other programs open; the private one is bridged to the
        /// device's IP. Both are empty when the worker could not allocate a pair.
        /// </summary>
        public record ComPair(string COMPort, string privateCOMPort);

        public static async Task<bool> CheckPipeAsync() => (await RequestAsync("PING")).ok;

        public static async Task<ComPair> AddItemAsync(string deviceId, string ip)
        {
            var (ok, data) = await RequestAsync($"ADD {deviceId} {ip}");
            var ports = data.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return ok && ports.Length == 2 ? new ComPair(ports[0], ports[1]) : new ComPair(string.Empty, string.Empty);
        }

        public static async Task<bool> RemoveItemAsync(string publicCOM) => (await RequestAsync($"REMOVE {publicCOM}")).ok;

        public static async Task<bool> RemoveAllItemsAsync() => (await RequestAsync("REMOVEALL")).ok;

        /// <summary>
        /// The worker lists its pairs as "id,public,private" entries separated by ';'.
        /// </summary>
        public static async Task<List<COM_LIST_ITEM>> GetAvailableComsAsync()
        {
            var (ok, data) = await RequestAsync("LIST");
            List<COM_LIST_ITEM> items = [];
            if (!ok) return items;
            foreach (var entry in data.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var fields = entry.Split(',');
                if (fields.Length == 3 && int.TryParse(fields[0], out var id))
                    items.Add(new COM_LIST_ITEM(id, fields[1], fields[2]));
            }
            return items;
        }

        /// <summary>
        /// Returns whether the clock was set, and the worker's or the pipe's message when it was
        /// not.
        /// </summary>
        public static async Task<(bool, string)> SetSystemDateTime(DateTimeOffset dateTime)
        {
            var (ok, data) = await RequestAsync("SETTIME " + dateTime.ToString("o", CultureInfo.InvariantCulture));
            return (ok, data);
        }

        private static async Task<(bool ok, string data)> RequestAsync(string request)
        {
            try
            {
                using var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                await pipe.ConnectAsync(ConnectTimeout);
                using var reader = new StreamReader(pipe);
                using var writer = new StreamWriter(pipe) { AutoFlush = true };
                await writer.WriteLineAsync(request);
                var answer = await reader.ReadLineAsync() ?? "ERR no answer";
                if (answer == "OK" || answer.StartsWith("OK ", StringComparison.Ordinal))
                    return (true, answer.Length > 3 ? answer[3..] : string.Empty);
                return (false, answer.StartsWith("ERR", StringComparison.Ordinal) ? answer[3..].Trim() : answer);
            }
            catch (Exception ex) when (ex is IOException or TimeoutException or UnauthorizedAccessException or InvalidOperationException)
            {
                return (false, ex.Message);
            }
        }
    }
}
