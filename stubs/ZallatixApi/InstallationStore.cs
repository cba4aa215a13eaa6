// Stand-in for the blog API server's push installation registry: installations and their channels, kept in memory.
using System.Collections.Generic;
using System.Linq;

namespace ZallatixApi
{
	/// <summary>
	/// Issues installation ids in order (1, 2, 3...). Every member is safe to call from several requests at once.
	/// </summary>
	internal sealed class InstallationStore
	{
		private readonly object locker = new object();
		private readonly Dictionary<long, Installation> installations = new Dictionary<long, Installation>();
		private long lastId;

		public long Register(string platform, IDictionary<string, string> identifiers)
		{
			lock (this.locker)
			{
				var installation = new Installation { InstallationId = ++this.lastId, Platform = platform };
				installation.Apply(identifiers);
				this.installations.Add(installation.InstallationId, installation);
				return installation.InstallationId;
			}
		}

		/// <summary>
		/// Changes only the identifiers given. Null when the installation is unknown.
		/// </summary>
		public object Update(long installationId, IDictionary<string, string> identifiers)
		{
			lock (this.locker)
			{
				Installation installation;
				if (!this.installations.TryGetValue(installationId, out installation)) return null;

				installation.Apply(identifiers);
				return installation.Snapshot();
			}
		}

		/// <summary>
		/// Adds or removes one channel. Null when the installation is unknown.
		/// </summary>
		public object SetChannel(long installationId, string channelName, bool subscribed)
		{
			lock (this.locker)
			{
				Installation installation;
				if (!this.installations.TryGetValue(installationId, out installation)) return null;

				if (subscribed) installation.Channels.Add(channelName);
				else installation.Channels.Remove(channelName);
				return installation.Snapshot();
			}
		}

		/// <summary>
		/// Null when the installation is unknown.
		/// </summary>
		public bool? IsSubscribed(long installationId, string channelName)
		{
			lock (this.locker)
			{
				Installation installation;
				if (!this.installations.TryGetValue(installationId, out installation)) return null;

				return installation.Channels.Contains(channelName);
			}
		}

		private sealed class Installation
		{
			public long InstallationId;
			public string Platform;
			public string WpChannelUri;
			public string RegistrationId;
			public string PackageName;
			public readonly SortedSet<string> Channels = new SortedSet<string>();

			/// <summary>
			/// Takes the identifiers under the names the clients send; absent or empty ones keep their value.
			/// </summary>
			public void Apply(IDictionary<string, string> identifiers)
			{
				string value;
				if (identifiers.TryGetValue("wpchannelUri", out value) && !string.IsNullOrEmpty(value)) this.WpChannelUri = value;
				if (identifiers.TryGetValue("registrationId", out value) && !string.IsNullOrEmpty(value)) this.RegistrationId = value;
				if (identifiers.TryGetValue("packageName", out value) && !string.IsNullOrEmpty(value)) this.PackageName = value;
			}

			/// <summary>
			/// The installation as it stands, for the answer; taken under the lock.
			/// </summary>
			public object Snapshot()
			{
				return new Dictionary<string, object>
				{
					{ "InstallationId", this.InstallationId },
					{ "Platform", this.Platform },
					{ "WpChannelUri", this.WpChannelUri },
					{ "RegistrationId", this.RegistrationId },
					{ "PackageName", this.PackageName },
					{ "Channels", this.Channels.ToList() }
				};
			}
		}
	}
}
