using Zallatix.Mobile.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallatix.Mobile.Core.Api
{
    sealed class InstallationApiProvider : ApiProvider
    {
        /// <summary>
        /// Registers device installation for push notifications messaging.
        /// Either channelUri or registrationId or packageName should be defined.
        /// </summary>
        /// <param name="platform">Type of mobile platform</param>
        /// <param name="channelUri">For Windows Phone, it is a channelUri</param>
        /// <param name="registrationId">For Android, it is a registrationId</param>
        /// <param name="packageName">For iOS, it is a packageName.</param>
        /// <returns>Installation id</returns>
        public async Task<long> RegisterInstallation(string platform, string channelUri = null, string registrationId = null, string packageName = null)
        {
            // Dictionary.Add throws on a duplicate key, so each key may be added only once. The
            // insertion order is also the order of the query-string pairs.
            var requestParams = new Dictionary<string, string>();
            // Platform is always sent, even when null, because the encoding below turns null into
            // an empty value.
            requestParams.Add("platform", platform);
            
            // Empty strings are treated like null, so a token cannot be cleared by passing "". No
            // check enforces that at least one of the three identifiers is given; if all are
            // missing, only the platform is sent.
            if (!string.IsNullOrEmpty(channelUri))
            {
                requestParams.Add("wpchannelUri", channelUri);
            }

            if (!string.IsNullOrEmpty(registrationId))
            {
                requestParams.Add("registrationId", registrationId);
            }

            if (!string.IsNullOrEmpty(packageName))
            {
                requestParams.Add("packageName", packageName);
            }

            // Keys are written raw and only values are escaped, so every key must stay URL-safe. A
            // null platform is sent as an empty "platform=" pair, while null or empty optional
            // arguments are left out entirely.
            var paramsString = string.Join("&", requestParams.Select(pair => string.Format("{0}={1}", pair.Key, Uri.EscapeDataString(pair.Value ?? string.Empty))).ToArray());
            string requestUrl =
                CoreSettings.ApiServer + "/RegisterInstallation?" + paramsString;

            // ConfigureAwait(false) resumes off the caller's context; the other methods here
            // resume on the captured context, so callers must not rely on the same behaviour
            // across them.
            return await HttpClient.GetObjectAsync<Int64>(requestUrl).ConfigureAwait(false);
        }

        /// <summary>
        /// Registers device installation for push notifications messaging.
        /// Either channelUri or registrationId should be defined. Uses POST request.
        /// </summary>
        /// <param name="platform">Type of mobile platform</param>
        /// <param name="channelUri">For Windows Phone, it is a channelUri</param>
        /// <param name="registrationId">For Android, it is a registrationId</param>
        /// <param name="packageName">For iOS, it is a packageName.</param>
        /// <returns>Installation id</returns>
        public async Task<long> PostRegisterInstallation(string platform, string channelUri = null, string registrationId = null, string packageName = null)
        {
            var requestParams = new Dictionary<string, string>();
            requestParams.Add("platform", platform);

            if (!string.IsNullOrEmpty(channelUri))
            {
                requestParams.Add("wpchannelUri", channelUri);
            }

            if (!string.IsNullOrEmpty(registrationId))
            {
                requestParams.Add("registrationId", registrationId);
            }

            if (!string.IsNullOrEmpty(packageName))
            {
                requestParams.Add("packageName", packageName);
            }

            string requestUrl = CoreSettings.ApiServer + "/RegisterInstallation";
            // The same dictionary is handed to PostAsync, so unlike the GET variants its values
            // are not escaped here. Key names must match RegisterInstallation exactly because both
            // methods hit the same endpoint.
            return await HttpClient.PostAsync<Int64>(requestUrl, requestParams);
        }

        /// <summary>
        /// Updates device installation for push notifications messaging
        /// </summary>
        /// <param name="installationId">Existing installation id</param>
        /// <param name="channelUri">For Windows Phone, it is a channelUri</param>
        /// <param name="registrationId">For Android, it is a registrationId</param>
        /// <param name="packageName">For iOS, it is a packageName</param>
        /// <returns>No return</returns>
        public async Task UpdateInstallation(long installationId, string channelUri = null, string registrationId = null, string packageName = null)
        {
            var requestParams = new Dictionary<string, string>();
            // long.ToString() uses the current culture; for integers this produces plain digits
            // under the usual cultures.
            requestParams.Add("installationId", installationId.ToString());

            // Only identifiers that are supplied are sent, so an update changes only the fields
            // that are passed in.
            if (!string.IsNullOrEmpty(channelUri))
            {
                requestParams.Add("wpchannelUri", channelUri);
            }

            if (!string.IsNullOrEmpty(registrationId))
            {
                requestParams.Add("registrationId", registrationId);
            }

            if (!string.IsNullOrEmpty(packageName))
            {
                requestParams.Add("packageName", packageName);
            }

            var paramsString = string.Join("&", requestParams.Select(pair => string.Format("{0}={1}", pair.Key, Uri.EscapeDataString(pair.Value ?? string.Empty))).ToArray());
            string requestUrl =
                CoreSettings.ApiServer + "/UpdateInstallation?" + paramsString;

            // The response is read as object and then discarded; the call is awaited only so that
            // request failures reach the caller.
            await HttpClient.GetObjectAsync<object>(requestUrl);
        }

        /// <summary>
        /// Updates device installation for push notifications messaging using POST request
        /// </summary>
        /// <param name="installationId">Existing installation id</param>
        /// <param name="channelUri">For Windows Phone, it is a channelUri</param>
        /// <param name="registrationId">For Android, it is a registrationId</param>
        /// <param name="packageName">For iOS, it is a packageName</param>
        public async Task PostUpdateInstallation(long installationId, string channelUri = null, string registrationId = null, string packageName = null)
        {
            var requestParams = new Dictionary<string, string>();
            requestParams.Add("installationId", installationId.ToString());

            if (!string.IsNullOrEmpty(channelUri))
            {
                requestParams.Add("wpchannelUri", channelUri);
            }

            if (!string.IsNullOrEmpty(registrationId))
            {
                requestParams.Add("registrationId", registrationId);
            }

            if (!string.IsNullOrEmpty(packageName))
            {
                requestParams.Add("packageName", packageName);
            }

            // This is the same endpoint as UpdateInstallation but sends form fields in place of a
            // query string.
            string requestUrl = CoreSettings.ApiServer + "/UpdateInstallation";

            await HttpClient.PostAsync<object>(requestUrl, requestParams);
        }

        /// <summary>
        /// Subscribes device installation to a specified channel
        /// </summary>
        /// <param name="installationId">Existing installation id</param>
        /// <param name="channelName">Channel name to subscribe</param>
        public async Task SubscribeChannel(long installationId, string channelName)
        {
            var requestParams = new Dictionary<string, string>();
            requestParams.Add("installationId", installationId.ToString());

            // When channelName is null or empty the key is omitted, so the request carries only
            // installationId.
            if (!string.IsNullOrEmpty(channelName))
            {
                requestParams.Add("channelName", channelName);
            }

            var paramsString = string.Join("&", requestParams.Select(pair => string.Format("{0}={1}", pair.Key, Uri.EscapeDataString(pair.Value ?? string.Empty))).ToArray());
            string requestUrl =
                CoreSettings.ApiServer + "/SubscribeChannel?" + paramsString;

            await HttpClient.GetObjectAsync<object>(requestUrl);
        }

        /// <summary>
        /// Checks whether device installation is subscribed to a specified channel
        /// </summary>
        /// <param name="installationId">Existing installation id</param>
        /// <param name="channelName">Channel name to check</param>
        public async Task<bool> IsChannelSubscribed(long installationId, string channelName)
        {
            var requestParams = new Dictionary<string, string>();
            requestParams.Add("installationId", installationId.ToString());

            if (!string.IsNullOrEmpty(channelName))
            {
                requestParams.Add("channelName", channelName);
            }

            var paramsString = string.Join("&", requestParams.Select(pair => string.Format("{0}={1}", pair.Key, Uri.EscapeDataString(pair.Value ?? string.Empty))).ToArray());
            string requestUrl =
                CoreSettings.ApiServer + "/IsChannelSubscribed?" + paramsString;

            // The response body must deserialize to a boolean.
            return await HttpClient.GetObjectAsync<bool>(requestUrl);
        }

        /// <summary>
        /// Unsubscribes device installation from a specified channel
        /// </summary>
        /// <param name="installationId">Existing installation id</param>
        /// <param name="channelName">Channel name to unsubscribe</param>
        public async Task UnsubscribeChannel(long installationId, string channelName)
        {
            var requestParams = new Dictionary<string, string>();
            requestParams.Add("installationId", installationId.ToString());

            if (!string.IsNullOrEmpty(channelName))
            {
                requestParams.Add("channelName", channelName);
            }

            // This uses the same encoding as SubscribeChannel, so the two requests differ only in
            // their endpoint path.
            var paramsString = string.Join("&", requestParams.Select(pair => string.Format("{0}={1}", pair.Key, Uri.EscapeDataString(pair.Value ?? string.Empty))).ToArray());
            string requestUrl =
                CoreSettings.ApiServer + "/UnsubscribeChannel?" + paramsString;

            await HttpClient.GetObjectAsync<object>(requestUrl);
        }
    }
}
