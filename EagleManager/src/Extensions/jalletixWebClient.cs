/*
 * Sends a jreq text body to a device URL with HttpClient, in two forms. An async void overload
 * with a 1000 ms timeout delivers its reply through a WebReqCallback. A Task<string> overload with
 * a 500 ms timeout returns the body and rethrows cancellation and HTTP request errors so callers
 * such as comRxThread can retry. Both fall back to the same timeout JSON and record the last
 * failure in _error. Only the callback overload logs, and only when an ILogService was given.
 */
using EagleManager.Contracts.Services;
using System.Text;

namespace EagleManager.Extensions
{
    /// <summary>
    /// Sends the jreq body with a GET to ajax.php. A new HttpClient is created for each call, and
    /// each call keeps its own reply.
    /// </summary>
    public class jalletixWebClient
    {
        #region Private Vars

        /// <summary>
        /// Last failure message, or "Unknown" for a cancellation that does not carry this call's
        /// token.
        /// </summary>
        private string _error;
        private ILogService _logService;
        private const int MAX_RETRY = 4;
        #endregion Private Vars

        #region Constructor

        public jalletixWebClient(ILogService logservice)
        {
            _logService = logservice;
        }
        /// <summary>
        /// Without a logger, every _logService?.Write call is skipped.
        /// </summary>
        public jalletixWebClient()
        {
            _logService = null;
        }

        #endregion Constructor

        #region Delegates and Events

        /// <summary>
        /// Receives the ip passed to webAsyncGet and the reply text.
        /// </summary>
        public delegate void WebReqCallback(string ipaddr, string response);

        #endregion Delegates and Events

        /// <summary>
        /// Because the method is async void, callers cannot await it or catch its errors; the reply
        /// reaches them only through recCallback.
        /// </summary>
        public async void webAsyncGet(string ip, string url, string jreq, WebReqCallback recCallback)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            using var client = new HttpClient();

            CancellationTokenSource cts = new();

            client.Timeout = TimeSpan.FromMilliseconds(1000);
            client.DefaultRequestHeaders.Add("User-Agent", "JALLETIX working Service");
            client.DefaultRequestHeaders.Add("Accept", "*/*");

            var content = new StringContent(jreq, Encoding.UTF8, "text/plain");
            request.Content = content;

            string replyString = "{\"res\":{\"get\":{\"ERROR\":\"TIMEOUT\"}}}";

            try
            {
                // ConfigureAwait(true) resumes on the captured context, so where one exists the
                // callback in the finally block runs there.
                var response = await client.SendAsync(request, cts.Token).ConfigureAwait(true);

                replyString = await response.Content.ReadAsStringAsync();
                // The return still runs the finally block, which passes the body to the callback.
                return;
            }
            catch (System.Net.WebException e)
            {
                _error = e.Message;
                _logService?.Write("HttpClient timeout1: " + e.Message, "jalletixWebClient");
            }
            catch (TaskCanceledException e)
            {
                if (e.CancellationToken == cts.Token)
                {
                    // a real cancellation, triggered by the caller
                    _logService?.Write("HttpClient timeout2 (cancellation by the caller): " + e.Message, "jalletixWebClient");
                    _error = e.Message;
                }
                else
                {
                    // a web request timeout (possibly other things!?)
                    _logService?.Write("HttpClient timeout2 (timeout elapsed): " + e.Message, "jalletixWebClient");
                    // This covers cancellations carrying another token, which the log labels as an
                    // elapsed timeout.
                    _error = "Unknown";
                }
                return;

            }
            catch (OperationCanceledException e)
            {
                _error = e.Message;
                _logService?.Write("HttpClient timeout3: " + e.Message, "jalletixWebClient");
                return;
            }
            catch (HttpRequestException e)
            {
                _error = e.Message;
                _logService?.Write("HttpClient timeout4: " + e.Message, "jalletixWebClient");
                return;
            }
            finally
            {
                // Runs on every exit path, so a given callback receives the body on success and
                // the timeout JSON after any caught failure.
                recCallback?.Invoke(ip, replyString);
            }
        }
        /// <summary>
        /// Unlike the callback overload it logs nothing. A WebException still yields the timeout
        /// JSON, while cancellation and HTTP request errors are rethrown to the caller.
        /// </summary>
        public async Task<string> webAsyncGet(string ip, string url, string jreq)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            using var client = new HttpClient();

            try
            {
                CancellationTokenSource cts = new();

                // Configure client default headers and timeout
                client.Timeout = TimeSpan.FromMilliseconds(500);
                client.DefaultRequestHeaders.Add("User-Agent", "JALLETIX working Service");
                client.DefaultRequestHeaders.Add("Accept", "*/*");

                var content = new StringContent(jreq, Encoding.UTF8, "text/plain");
                request.Content = content;

                string replyString = "{\"res\":{\"get\":{\"ERROR\":\"TIMEOUT\"}}}";

                try
                {
                    // With ConfigureAwait(false) the continuation does not need the caller's
                    // context, which matters when a caller blocks with GetResult, as comRxThread
                    // does.
                    var response = await client.SendAsync(request, cts.Token).ConfigureAwait(false);
                    replyString = await response.Content.ReadAsStringAsync();
                }
                catch (System.Net.WebException e)
                {
                    // Swallowed, so the method returns the timeout JSON as if the call had
                    // completed.
                    _error = e.Message;
                }
                catch (TaskCanceledException e)
                {
                    if (e.CancellationToken == cts.Token)
                    {
                        _error = e.Message;
                    }
                    else
                    {
                        _error = "Unknown";
                    }
                    // Rethrown after the message is recorded, so callers can retry.
                    throw e;
                }
                catch (OperationCanceledException e)
                {
                    _error = e.Message;
                    throw e;
                }
                catch (HttpRequestException e)
                {
                    _error = e.Message;
                    throw e;
                }

                return replyString;

            }
            finally
            {
            }
        }
    }
}
