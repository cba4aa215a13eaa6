using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Modules;

namespace Zallatix.Tests
{
	[Collection("api")]
	public class InstallationProviderTests
	{
		readonly ApiServerFixture api;

		public InstallationProviderTests(ApiServerFixture api)
		{
			this.api = api;
		}

		/// <summary>
		/// Starts the core, whose installation provider registers in the background.
		/// </summary>
		InstallationProvider Start(TestCoreInitializer init)
		{
			init.Start();
			return CoreSettings.InstallationProvider;
		}

		/// <summary>
		/// The id is set right after it is stored, so once it is set the settings hold it too.
		/// </summary>
		Task<long> RegisteredId(InstallationProvider provider)
		{
			return ApiServerFixture.Until(() => Task.FromResult(provider.InstallationId), id => id > 0);
		}

		/// <summary>
		/// The server's record of the installation, as its UpdateInstallation answers it when given no change.
		/// </summary>
		async Task<JObject> ServerRecord(long installationId)
		{
			using (var http = new HttpClient())
			{
				var response = await http.GetAsync(api.BaseUrl + "/UpdateInstallation?installationId=" + installationId);
				return response.IsSuccessStatusCode ? JObject.Parse(await response.Content.ReadAsStringAsync()) : null;
			}
		}

		[Fact]
		public async Task Start_RegistersOnce_AndStoresTheId()
		{
			var init = TestCore.Init(api.BaseUrl);
			var provider = Start(init);

			var id = await RegisteredId(provider);
			Assert.True(id > 0);
			Assert.Equal(id, init.Settings.GetValue("InstallationId", -1L));
			Assert.Equal("Android", (string)(await ServerRecord(id))["Platform"]);

			// A later start finds the stored id and keeps it.
			var again = new InstallationProvider("Android");
			again.Start();
			Assert.Equal(id, again.InstallationId);
		}

		[Fact]
		public async Task Start_WhenRegistrationFails_StoresNoId_SoTheNextStartRegisters()
		{
			var init = TestCore.Init(api.BaseUrl);
			// The server answers 404 at once.
			CoreSettings.ApiServer = api.BaseUrl + "/gone";
			var failed = Start(init);
			await Task.Delay(1000);

			Assert.Equal(-1L, failed.InstallationId);
			Assert.Equal(-1L, init.Settings.GetValue("InstallationId", -1L));

			CoreSettings.ApiServer = api.BaseUrl;
			var again = new InstallationProvider("Android");
			again.Start();
			Assert.True(await RegisteredId(again) > 0);
		}

		[Fact]
		public void Start_AdoptsTheLegacyId_WithoutRegistering()
		{
			var init = TestCore.Init(api.BaseUrl);
			init.Settings.SaveValue("WPInstallationId", 4321L);

			var provider = Start(init);

			Assert.Equal(4321L, provider.InstallationId);
			Assert.Equal(4321L, init.Settings.GetValue("InstallationId", -1L));
		}

		[Fact]
		public async Task RegistrationIdChanges_ReachTheServer_AlsoOneMadeWhileRegistering()
		{
			var init = TestCore.Init(api.BaseUrl);
			var provider = Start(init);
			provider.RegistrationId = "reg-a";

			var id = await RegisteredId(provider);
			var record = await ApiServerFixture.Until(() => ServerRecord(id), r => r != null && (string)r["RegistrationId"] == "reg-a");
			Assert.Equal("reg-a", (string)record["RegistrationId"]);

			provider.RegistrationId = "reg-b";
			record = await ApiServerFixture.Until(() => ServerRecord(id), r => r != null && (string)r["RegistrationId"] == "reg-b");
			Assert.Equal("reg-b", (string)record["RegistrationId"]);
			Assert.Equal("reg-b", init.Settings.GetValue("RegistrationId", ""));
		}

		[Fact]
		public async Task SubscribeChannel_WhileRegistering_IsSentAfter_AndUnsubscribeRemovesIt()
		{
			var init = TestCore.Init(api.BaseUrl);
			var provider = Start(init);
			provider.SubscribeChannel("melronor");

			Assert.True(await ApiServerFixture.Until(() => provider.IsChannelSubscribed("melronor"), s => s));
			Assert.False(await provider.IsChannelSubscribed("otro-canal"));

			provider.UnsubscribeChannel("melronor");
			Assert.False(await ApiServerFixture.Until(() => provider.IsChannelSubscribed("melronor"), s => !s));
			// The installation is still known, so false means "not subscribed", not a failed call.
			Assert.NotNull(await ServerRecord(provider.InstallationId));
		}
	}
}
