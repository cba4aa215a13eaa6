/*
 * Keeps this device's server-side installation record. Start reloads the persisted id and push
 * identifiers, adopts a legacy id if one is present, and otherwise registers with the server.
 * Setting either push identifier persists it and requests an update. The isUpdating and hasChanges
 * flags coalesce these updates so that only one request runs at a time. While registration is in
 * flight, channel subscriptions are queued and sent once the new id is known. PackageName is read
 * when registration starts inside Start, so registration only carries it if it was set before
 * then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallatix.Mobile.Core.Api;
using Zallatix.Mobile.Core.Extensions;
using Zallatix.Mobile.Core.Json;
using Zallatix.Mobile.Core.Services;
using Newtonsoft.Json;

namespace Zallatix.Mobile.Core.Modules
{
    public class InstallationProvider : ICoreProvider
    {
        /// <summary>
        /// Set for the length of any registration or update request, and blocks UpdateInstallation
        /// from starting a second one.
        /// </summary>
        private bool isUpdating;
        private bool isRegistering;
        private string windowsPhoneChannelUri;
        private string registrationId;
        /// <summary>
        /// Marks that a push identifier changed since the last update was sent; it is cleared just
        /// before sending.
        /// </summary>
        private bool hasChanges;
        private List<string> channelsToAdd = new List<string>();

        public InstallationProvider(string platform)
        {
            this.Platform = platform;
        }

        public string Platform { get; private set; }

        /// <summary>
        /// -1 means no id is known yet, and updates are skipped in that state.
        /// </summary>
        public long InstallationId { get; private set; }

        public string WPChannelUri
        {
            get
            {
                return this.windowsPhoneChannelUri;
            }
            set
            {
                if (this.windowsPhoneChannelUri != value)
                {
                    this.windowsPhoneChannelUri = value;
                    CoreSettings.SettingsProvider.SaveValue("WpChannelUri", value);

                    // A change made during registration leaves this set, so the update that
                    // follows registration sends it.
                    this.hasChanges = true;

                    this.UpdateInstallation();
                }
            }
        }

        public string RegistrationId
        {
            get
            {
                return this.registrationId;
            }
            set
            {
                if (this.registrationId != value)
                {
                    this.registrationId = value;
                    CoreSettings.SettingsProvider.SaveValue("RegistrationId", value);

                    this.hasChanges = true;

                    this.UpdateInstallation();
                }
            }
        }

        public string PackageName { get; set; }

        public void Start()
        {
            var legacyWpInstallationId = CoreSettings.SettingsProvider.GetValue("WPInstallationId", -1L);
            this.InstallationId = CoreSettings.SettingsProvider.GetValue("InstallationId", -1L);

            // Backing fields are assigned directly, so loading neither resaves values nor triggers
            // an update; stored empty strings become null.
            this.windowsPhoneChannelUri = CoreSettings.SettingsProvider.GetValue("WpChannelUri", string.Empty);
            if (string.IsNullOrEmpty(this.windowsPhoneChannelUri)) this.windowsPhoneChannelUri = null;

            this.registrationId = CoreSettings.SettingsProvider.GetValue("RegistrationId", string.Empty);
            if (string.IsNullOrEmpty(this.registrationId)) this.registrationId = null;

            // Imports the legacy WP installation Id
            if (this.InstallationId == -1 && legacyWpInstallationId != -1)
            {
                CoreSettings.SettingsProvider.SaveValue("InstallationId", legacyWpInstallationId);
                this.InstallationId = legacyWpInstallationId;

				// Returning here skips registration because an id now exists.
				return;
            }

            if (this.InstallationId == -1)
            {
                this.RegisterInstallation();
            }
        }

        public void SubscribeChannel(string channelName)
        {
            if (this.isRegistering)
            {
                // Each name is queued once until RegisterChannels runs, and UnsubscribeChannel can
                // still drop it from the queue.
                if (!this.channelsToAdd.Contains(channelName)) this.channelsToAdd.Add(channelName);
            }
            else
            {
                var api = new InstallationApiProvider();
                api.SubscribeChannel(this.InstallationId, channelName);
            }
        }

        public void UnsubscribeChannel(string channelName)
        {
            if (this.isRegistering)
            {
                if (this.channelsToAdd.Contains(channelName)) this.channelsToAdd.Remove(channelName);
            }
            else
            {
                var api = new InstallationApiProvider();
                api.UnsubscribeChannel(this.InstallationId, channelName);
            }
        }

        public Task<bool> IsChannelSubscribed(string channelName)
        {
            var api = new InstallationApiProvider();
            // Uses the current InstallationId, which is -1 until Start loads one or registration
            // returns one.
            return api.IsChannelSubscribed(this.InstallationId, channelName);
        }

        public void Stop()
        {
        }

        /// <summary>
        /// Start regains control at the first await without waiting for the result; exceptions
        /// raised here are not delivered to Start's caller.
        /// </summary>
        private async void RegisterInstallation()
        {
            this.isUpdating = true;
            this.isRegistering = true;

            var api = new InstallationApiProvider();
            var installationId = await api.PostRegisterInstallation(this.Platform, this.WPChannelUri, this.RegistrationId, this.PackageName);

            // A failed request answers 0; the id then stays unset, so the next start registers again.
            if (installationId > 0)
            {
                CoreSettings.SettingsProvider.SaveValue("InstallationId", installationId);
                this.InstallationId = installationId;
            }

            this.isUpdating = false;
            this.isRegistering = false;

            // The flags are cleared first so the update can run and queued subscriptions go
            // straight to the API instead of back into channelsToAdd.
            this.UpdateInstallation();
            this.RegisterChannels();
        }

        private void RegisterChannels()
        {
            // The list is not modified during this loop, because isRegistering is now false and
            // SubscribeChannel calls the API directly.
            foreach (var channelName in this.channelsToAdd)
            {
                this.SubscribeChannel(channelName);
            }

            this.channelsToAdd.Clear();
        }

        private async void UpdateInstallation()
        {
            if (this.isUpdating || !this.hasChanges || this.InstallationId == -1) return;

            // Clearing hasChanges before the await means a setter call during the request sets it
            // again, and the call at the end then sends that newer state.
            this.hasChanges = false;
            this.isUpdating = true;

            var api = new InstallationApiProvider();
            await api.PostUpdateInstallation(this.InstallationId, this.WPChannelUri, this.RegistrationId, this.PackageName);

            this.isUpdating = false;
            this.UpdateInstallation();
        }
    }
}
