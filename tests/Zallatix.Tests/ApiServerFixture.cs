using System;
using System.Threading.Tasks;
using Xunit;
using ZallatixApi;

namespace Zallatix.Tests
{
	/// <summary>
	/// One API replacement server on a free local port, shared by the tests of the "api" collection.
	/// </summary>
	public class ApiServerFixture : IDisposable
	{
		public ApiServer Server;
		public string BaseUrl;

		public ApiServerFixture()
		{
			Server = ApiServer.Start();
			BaseUrl = Server.BaseUrl;
		}

		/// <summary>
		/// Reads until the value is done or about ten seconds have passed, and returns the last value read;
		/// for state that the core changes in the background (async void, unawaited tasks).
		/// </summary>
		public static async Task<T> Until<T>(Func<Task<T>> read, Func<T, bool> done)
		{
			var value = await read();
			for (var i = 0; i < 200 && !done(value); i++)
			{
				await Task.Delay(50);
				value = await read();
			}
			return value;
		}

		public void Dispose()
		{
			Server.Dispose();
		}
	}

	[CollectionDefinition("api")]
	public class ApiCollection : ICollectionFixture<ApiServerFixture>
	{
	}
}
