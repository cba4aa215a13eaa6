using System.Net.Http;

namespace Zallatix.Mobile.Core.Api
{
	/// <summary>
	/// Base of the API clients: one HttpClient per provider, on the platform's handler when it
	/// gave one.
	/// </summary>
	public abstract class ApiProvider
	{
		protected ApiProvider()
		{
			this.HttpClient = CoreSettings.HttpHandler != null
				? new HttpClient(CoreSettings.HttpHandler, false)
				: new HttpClient();
		}

		protected HttpClient HttpClient { get; private set; }
	}
}
