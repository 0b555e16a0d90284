/*
 * Sends GET and POST requests through one shared HttpClient and turns each outcome into a body or
 * null, plus the IsSuccessed and ErrorMessage pair. SendAsync first runs CheckBeforeSend, which
 * stops before any network use when the device is offline or a needed setting is empty. It then
 * adds the three headers, sends the request and reads the body. A failing status code is mapped to
 * a message by MessageFor, and any exception is logged and reported as the general error message.
 * Both properties belong to the instance and are overwritten by each call, so overlapping calls on
 * one instance share them.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using Plugin.Connectivity;

namespace sohAPPy.Shared
{
    /// <summary>
    /// Base of the API services: sends the app key, installation id and version stored by
    /// DataManager.InitialSetup with every call, and reports the outcome of the last call through
    /// IsSuccessed and ErrorMessage.
    /// </summary>
    public class BaseService
    {
        /// <summary>
        /// Static, so every service instance sends through the same client and its connections.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient();

        public bool IsSuccessed { get; set; }
        public string ErrorMessage { get; set; }

        public Task<string> GetAsync(string url)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Get, url));
        }

        public Task<string> PostAsync(string url, HttpContent content)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Post, url) { Content = content });
        }

        /// <summary>
        /// Returns the reply body as text, or null when the call did not succeed.
        /// </summary>
        private async Task<string> SendAsync(HttpRequestMessage request)
        {
            // Reset before anything else, so a failed precheck or an exception leaves IsSuccessed
            // false rather than true from an earlier call.
            IsSuccessed = false;
            ErrorMessage = CheckBeforeSend();
            if (ErrorMessage != null)
                return null;

            // The values are read from Settings at send time, so a change there applies to the
            // next call.
            request.Headers.Add("AppKey", Settings.AppKey);
            request.Headers.Add("InstallationId", Settings.InstallationId);
            request.Headers.Add("AppVersion", Settings.Version);
            try
            {
                using (var response = await _client.SendAsync(request))
                {
                    // The body is read even for a failing status, but it is returned only when
                    // IsSuccessed is true.
                    var body = await response.Content.ReadAsStringAsync();
                    IsSuccessed = response.IsSuccessStatusCode;
                    ErrorMessage = IsSuccessed ? null : MessageFor(response.StatusCode);
                    return IsSuccessed ? body : null;
                }
            }
            catch (Exception e)
            {
                Logger.Write(e, "BaseService");
                ErrorMessage = Constants.ERROR_MSG;
                return null;
            }
        }

        private static string CheckBeforeSend()
        {
            // The first failing check wins: offline with an empty AppKey reports only the
            // no-internet message.
            if (!CrossConnectivity.Current.IsConnected)
                return Constants.ERROR_MSG_NO_INTERNET;
            if (string.IsNullOrEmpty(Settings.AppKey))
                return Constants.ERROR_MSG_MISSING_APPKEY;
            if (string.IsNullOrEmpty(Settings.InstallationId))
                return Constants.ERROR_MSG_MISSING_INSTALLATION_ID;
            if (string.IsNullOrEmpty(Settings.Version))
                return Constants.ERROR_MSG_MISSING_VERSION;
            return null;
        }

        private static string MessageFor(HttpStatusCode status)
        {
            // Only 400, 401 and 404 get their own message; any other failing status, such as 500,
            // gets ERROR_MSG.
            switch (status)
            {
                case HttpStatusCode.BadRequest:
                    return Constants.ERROR_MSG_BAD_REQUEST;
                case HttpStatusCode.Unauthorized:
                    return Constants.ERROR_MSG_NEED_REAUTH;
                case HttpStatusCode.NotFound:
                    return Constants.ERROR_MSG_RESOURCE_NOT_FOUND;
                default:
                    return Constants.ERROR_MSG;
            }
        }
    }
}
