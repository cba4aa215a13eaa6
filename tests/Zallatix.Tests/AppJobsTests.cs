/*
 * Drives the app end to end through AppDevice. Each test taps, opens drawer entries or searches,
 * then reads the rendered screen text. It checks that text against what the same API server
 * returns through app.Titles, app.Api or app.Videos, so expected values come from the server's
 * data rather than being written in. Beyond the screen, tests check device log lines (intents,
 * toasts and analytics, counted with app.Count) and the shared CoreSettings and cache state.
 * Registration, subscription and cache writes finish after the tap that starts them, so
 * RegisteredId, Subscribed and Cached poll through ApiServerFixture.Until.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Providers;
using Zallatix.Mobile.XamarinAndroid;

namespace Zallatix.Tests
{
	/// <summary>
	/// The app's jobs, each started as a user would on a new device: taps, then what the screen and the
	/// device log show, and the server or cache state that the job is about.
	/// </summary>
	[Collection("api")]
	public class AppJobsTests
	{
		/// <summary>
		/// The notification channel whose subscription Subscribed polls; the first-start dialog
		/// answer and the settings switch are both expected to change it.
		/// </summary>
		const string Channel = "blog-melronor";
		/// <summary>
		/// Resource name of the main article list, used in "scroll" and "item" taps and passed to
		/// AppDevice.Rows to find row indexes in the screen text.
		/// </summary>
		const string List = "fragment_article_selector_gridview";
		/// <summary>
		/// Device log line for a banner with no ad; the banner test expects one more of these for
		/// each screen that shows a banner.
		/// </summary>
		const string NoFill = "analytics: event Ads / Google Admob / NO_FILL";

		/// <summary>
		/// Shared through the "api" collection, whose tests xUnit runs one at a time, which matters
		/// because every test here writes the static CoreSettings.
		/// </summary>
		readonly ApiServerFixture api;

		public AppJobsTests(ApiServerFixture api)
		{
			this.api = api;
		}

		/// <summary>
		/// Polls until the installation provider reports an id above zero, meaning registration
		/// with the server has finished, and returns that id.
		/// </summary>
		static Task<long> RegisteredId()
		{
			return ApiServerFixture.Until(() => Task.FromResult(CoreSettings.InstallationProvider.InstallationId), id => id > 0);
		}

		/// <summary>
		/// Polls the channel subscription until it equals expected, so tests can await a change
		/// that is sent to the server in the background.
		/// </summary>
		static Task<bool> Subscribed(bool expected)
		{
			return ApiServerFixture.Until(() => CoreSettings.InstallationProvider.IsChannelSubscribed(Channel), s => s == expected);
		}

		/// <summary>
		/// Polls the local cache until the article exists and done holds, for flags such as IsRead
		/// or IsSaved that the app writes after a tap.
		/// </summary>
		static Task<Article> Cached(string articleId, Func<Article, bool> done)
		{
			return ApiServerFixture.Until(() => new CacheProvider().GetArticle(articleId), a => a != null && done(a));
		}

		/// <summary>
		/// Run once per answer: "positive" should leave the install subscribed and the notification
		/// switch stored as true, "negative" the opposite.
		/// </summary>
		[Theory]
		[InlineData("positive", true)]
		[InlineData("negative", false)]
		public async Task FirstStart_ShowsTheNewest_Registers_AndStoresTheDialogAnswer(string answer, bool yes)
		{
			// Unlike the other tests, the second argument is null here, and the first screen is
			// expected to be the notifications dialog.
			using (var app = new AppDevice(api, null))
			{
				Assert.Contains("dialog: \"Notificaciones\"", app.Tap("screen"));
				app.Tap("dialog " + answer);

				var screen = app.Screen("MainActivity: \"Inicio\"");
				// The home list must equal the server's newest 12 articles in order, 12 being the
				// page size the app asks for.
				Assert.Equal(app.Titles("articles", "max=12"), AppDevice.ArticleTitles(screen));

				var id = await RegisteredId();
				Assert.True(id > 0);
				// The id must also be stored under "InstallationId"; the -1 default makes a
				// missing setting fail against a positive id.
				Assert.Equal(id, CoreSettings.SettingsProvider.GetValue("InstallationId", -1L));
				using (var http = new HttpClient())
				{
					// The server must know the installation: updating it by this id has to
					// succeed.
					Assert.True((await http.GetAsync(api.BaseUrl + "/UpdateInstallation?installationId=" + id)).IsSuccessStatusCode);
				}
				Assert.Equal(yes, await Subscribed(yes));
				// The default passed is !yes, so this passes only if the answer's value was really
				// stored.
				Assert.Equal(yes, CoreSettings.SettingsProvider.GetValue("pref_key_notifications_switch_show", !yes));
			}
		}

		[Fact]
		public void Drawer_SwitchesToACategory_Videos_AndSaved()
		{
			using (var app = new AppDevice(api))
			{
				app.Drawer("Aplicaciones");
				var screen = app.Screen("MainActivity: \"Aplicaciones\"");
				Assert.Equal(app.Titles("articles", "category=aplicaciones&max=12"), AppDevice.ArticleTitles(screen));

				app.Drawer("Vídeos");
				screen = app.Screen("MainActivity: \"Vídeos\"");
				// Video titles come from the txtTitleVideo rows; the server's title is
				// HTML-decoded before comparing, as the app shows decoded text.
				var videos = Regex.Matches(screen, "@txtTitleVideo \"(.*)\"$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();
				Assert.Equal(12, videos.Count);
				Assert.Empty(AppDevice.ArticleTitles(screen));
				Assert.Equal(WebUtility.HtmlDecode((string)app.Videos(1)[0]["snippet"]["title"]), videos[0]);

				app.Drawer("Guardados");
				screen = app.Screen("MainActivity: \"Guardados\"");
				Assert.Contains("action_delete_saved_articles", screen);
				Assert.Empty(AppDevice.ArticleTitles(screen));
			}
		}

		[Fact]
		public void Search_ListsMatches_AndTheScreenNamesOpenTheirScreens()
		{
			using (var app = new AppDevice(api))
			{
				// Searching a word lists its matches, while searching a screen's name (the loop
				// below) opens that screen.
				app.Tap("search juegos");
				var screen = app.Screen("MainActivity: \"juegos\"");
				Assert.Equal(app.Titles("search", "query=juegos&max=12"), AppDevice.ArticleTitles(screen));

				foreach (var opened in new[] { "SettingsActivity: \"Ajustes\"", "AboutActivity: \"Acerca de\"", "DebugActivity: \"Debug info\"" })
				{
					// The name searched is the quoted part of the expected header, e.g. Ajustes
					// from SettingsActivity: "Ajustes".
					app.Tap("search " + opened.Split('"')[1]);
					Assert.StartsWith(opened, app.Tap("screen"));
					app.Tap("back");
				}
			}
		}

		[Fact]
		public void Paging_NearTheEnd_LoadsTheOlderPage_AndTheEndIsMarked()
		{
			using (var app = new AppDevice(api))
			{
				// Two pages' worth from the server; the first 12 should show at once and scrolling
				// should bring the list to exactly this set.
				var all = app.Titles("articles", "tag=juegos&max=24");
				app.Drawer("Juegos");
				var screen = app.Screen("MainActivity: \"Juegos\"");
				Assert.Equal(all.Take(12), AppDevice.ArticleTitles(screen));
				// Before paging, the last row (index Rows - 1) must not be the end separator.
				Assert.DoesNotContain("[" + (AppDevice.Rows(screen, List) - 1) + "] LinearLayout @list_separator", screen);

				// Scrolling to the row two before the last is what makes the list load the older
				// page.
				app.Tap("scroll " + List + " " + (AppDevice.Rows(screen, List) - 2));
				screen = app.Screen(all.Last());
				Assert.Equal(all, AppDevice.ArticleTitles(screen));
				// The older page comes back short, so the list now ends in a separator.
				Assert.Contains("[" + (AppDevice.Rows(screen, List) - 1) + "] LinearLayout @list_separator", screen);

				// A short first page is the whole list.
				app.Drawer("ROMs");
				screen = app.Screen("MainActivity: \"ROMs\"");
				Assert.Equal(app.Titles("articles", "tag=roms&max=12"), AppDevice.ArticleTitles(screen));
				// ROMs has fewer articles than one page, so its end separator shows without any
				// scrolling.
				Assert.Contains("[" + (AppDevice.Rows(screen, List) - 1) + "] LinearLayout @list_separator", screen);
			}
		}

		[Fact]
		public async Task Refresh_MarkAllRead_AndDeleteAllSaved()
		{
			using (var app = new AppDevice(api))
			{
				var titles = AppDevice.ArticleTitles(app.Screen("MainActivity: \"Inicio\""));
				foreach (var tap in new[] { "pull refresher", "menu action_refresh" })
				{
					// LastUpdate is set an hour back before each tap; afterwards it must be less
					// than half an hour old, proving the tap refreshed from the server.
					var old = DateTime.Now.AddHours(-1);
					CoreSettings.LastUpdate = old;
					app.Tap(tap);
					// The server's data is unchanged, so refreshing keeps the same titles.
					Assert.Equal(titles, AppDevice.ArticleTitles(app.Screen("MainActivity: \"Inicio\"")));
					Assert.True(CoreSettings.LastUpdate > old.AddMinutes(30));
				}

				var newest = (string)app.Api("articles", "max=1")[0]["ArticleId"];
				// Saves the newest article through the provider, not the screen, then waits for
				// the cache to show it saved.
				new ArticlesProvider(ZallatixApplication.Blog).SaveArticle(newest, true);
				Assert.True((await Cached(newest, a => a.IsSaved)).IsSaved);
				app.Drawer("Guardados");
				// The newest article is also the first home title, so Saved lists just that one.
				Assert.Equal(new[] { titles[0] }, AppDevice.ArticleTitles(app.Screen("MainActivity: \"Guardados\"")));
				app.Tap("menu action_delete_saved_articles");
				// The list empties after the delete finishes, so this waits for a screen with no
				// article titles.
				Assert.Empty(AppDevice.ArticleTitles(app.Screen(s => AppDevice.ArticleTitles(s).Count == 0)));
				Assert.Equal(1, app.Count("toast: Eliminados de guardados"));
				Assert.False((await new CacheProvider().GetArticle(newest)).IsSaved);

				app.Drawer("No leídos");
				// The unread title carries a count in parentheses that must be at least 1 before
				// everything is marked read.
				Assert.Matches("MainActivity: \"No leídos \\([1-9][0-9]*\\)\"", app.Screen("MainActivity: \"No leídos ("));
				app.Tap("menu action_mark_all_as_readed");
				var screen = app.Screen("MainActivity: \"No leídos (0)\"");
				Assert.Equal(1, app.Count("toast: Marcados como leídos"));
				Assert.StartsWith("MainActivity: \"No leídos (0)\"", screen);
				Assert.Empty(AppDevice.ArticleTitles(screen));
			}
		}

		[Fact]
		public async Task Article_OpensAtIt_ReadAndSwiped_WithItsAlert_AndTheSideListInLandscape()
		{
			using (var app = new AppDevice(api))
			{
				var articles = app.Api("articles", "max=12");
				var titles = AppDevice.ArticleTitles(app.Screen("MainActivity: \"Inicio\""));
				// The first of the 12 that is important or last-minutes is the article the alert
				// header shows.
				var alerted = articles.First(a => (bool)a["IsImportant"] || (bool)a["IsLastMinutes"]);
				var second = (string)articles[1]["ArticleId"];
				// Expected page text: the second article's content with tags replaced by spaces,
				// trimmed, HTML-decoded and cut to 40 characters, so the content must be at least
				// that long.
				var content = WebUtility.HtmlDecode(Regex.Replace((string)app.Api("details", "id=" + second)["Content"], "<[^>]*>", " ").Trim()).Substring(0, 40);

				// Row 0 is the list's header (the alert), so row 2 is the second article.
				app.Tap("item " + List + " 2");
				var screen = app.Screen("page=\"" + content);
				Assert.StartsWith("DetailsActivity: \"Inicio\"", screen);
				// Pages count from zero: the second article is page 1 of the 12 loaded, and one
				// swipe on is page 2.
				Assert.Contains("page=1 of 12", screen);
				Assert.Contains("@titleTextView \"" + titles[1] + "\"", screen);
				Assert.Contains("page=\"" + content, screen);
				// Opening an article is what marks it read in the cache.
				Assert.True((await Cached(second, a => a.IsRead)).IsRead);

				app.Tap("swipe +1");
				Assert.Contains("@titleTextView \"" + titles[2] + "\"", app.Screen("page=2 of 12"));
				Assert.True((await Cached((string)articles[2]["ArticleId"], a => a.IsRead)).IsRead);

				// In landscape the details screen adds a side list of the 12 articles, with row 2
				// selected after the swipe, and the alert header above it.
				app.Tap("rotate");
				screen = app.Tap("screen");
				Assert.Matches("@details_activity_list_view rows=12 selected=2\n", screen);
				Assert.Matches("FrameLayout @details_activity_header_article_alert\n.*\n.*\n *TextView @titleTextView \"" + Regex.Escape(WebUtility.HtmlDecode((string)alerted["Title"])) + "\"", screen);

				app.Tap("tap item");
				// Opened from the header, the alert article's screen title is the itemNone string
				// rather than a section name.
				screen = app.Screen("DetailsActivity: \"" + Application.Context.GetString(Resource.String.itemNone) + "\"");
				Assert.Contains("@titleTextView \"" + WebUtility.HtmlDecode((string)alerted["Title"]) + "\"", screen);
				Assert.True((await Cached((string)alerted["ArticleId"], a => a.IsRead)).IsRead);
				// Read now, it is no longer the alert: the header offers another article, or is gone.
				Assert.DoesNotMatch("FrameLayout @details_activity_header_article_alert\n.*\n.*\n *TextView @titleTextView \"" + Regex.Escape(WebUtility.HtmlDecode((string)alerted["Title"])) + "\"", screen);
				// One tap opens it once, so back returns to the pager it was tapped on.
				app.Tap("back");
				// Back from the alert lands on the Inicio pager again.
				screen = app.Tap("screen");
				Assert.StartsWith("DetailsActivity: \"Inicio\"", screen);
			}
		}

		[Fact]
		public void Save_FromTheArticlePage_ShowsItUnderSaved()
		{
			using (var app = new AppDevice(api))
			{
				var titles = AppDevice.ArticleTitles(app.Screen("MainActivity: \"Inicio\""));
				// Row 2 opens the second article, as in the article test above.
				app.Tap("item " + List + " 2");
				app.Screen("page=1 of 12");
				app.Tap("menu action_save");
				// After saving, the menu item's label switches to its remove wording and one toast
				// confirms.
				Assert.Contains("action_save \"Quitar de guardados\"", app.Tap("screen"));
				Assert.Equal(1, app.Count("toast: Guardado"));

				app.Tap("back");
				app.Drawer("Guardados");
				// Saved then lists just the second home article.
				Assert.Equal(new[] { titles[1] }, AppDevice.ArticleTitles(app.Screen("MainActivity: \"Guardados\"")));
			}
		}

		[Fact]
		public void VideoRow_OpensTheVideoPageOutside()
		{
			using (var app = new AppDevice(api))
			{
				// The newest video's id, which the opened address must end with.
				var newest = (string)app.Videos(1)[0]["id"]["videoId"];
				app.Drawer("Vídeos");
				app.Screen("MainActivity: \"Vídeos\"");
				// As in the article list, row 1 is the first entry, here the newest video.
				app.Tap("item " + List + " 1");

				// Exactly one VIEW intent for an http address ending in that id is logged, and the
				// app stays on the Videos screen.
				Assert.Single(app.Device.Log, line => line.StartsWith("intent: VIEW http") && line.EndsWith(newest));
				Assert.StartsWith("MainActivity: \"Vídeos\"", app.Tap("screen"));
			}
		}

		[Fact]
		public async Task Settings_ThemeRecreates_FontSizeIsReported_AndTheSwitchReachesTheServer()
		{
			using (var app = new AppDevice(api))
			{
				app.Tap("search Ajustes");
				app.Tap("pref pref_key_appearance_theme dark");
				// Choosing the dark theme recreates the settings screen in that theme and stores
				// it under "Android.Theme".
				Assert.StartsWith("SettingsActivity: \"Ajustes\" theme=Theme.Zallatix.Dark", app.Tap("screen"));
				Assert.Equal(ZallatixApplication.Themes.DarkTheme, CoreSettings.SettingsProvider.GetValue("Android.Theme", 0));

				app.Tap("pref pref_key_article_details_font_size 2");
				// Changing the font size logs one analytics event carrying the chosen size.
				Assert.Equal(1, app.Count("analytics: event Settings / FontSize / 2"));

				// Subscribing needs a registered installation, so the switch is flipped only after
				// the id exists.
				await RegisteredId();
				app.Tap("pref pref_key_notifications_switch_show true");
				Assert.True(await Subscribed(true));
				app.Tap("pref pref_key_notifications_switch_show false");
				Assert.False(await Subscribed(false));

				app.Tap("back");
				// The theme also applies to the main screen once back there.
				Assert.StartsWith("MainActivity: \"Inicio\" theme=Theme.Zallatix.Dark", app.Screen("MainActivity: \"Inicio\""));
			}
		}

		[Fact]
		public void About_ContactAndAdvertising_OpenMails()
		{
			using (var app = new AppDevice(api))
			{
				app.Tap("search Acerca de");
				app.Tap("tap contact_me_text_view");
				app.Tap("tap advertising_with_you_text_view");

				// Each tap opens one mailto intent, in tap order: contact first, then the
				// advertising address from the string resource.
				var mails = app.Device.Log.Where(line => line.StartsWith("intent: VIEW mailto:")).ToList();
				Assert.Equal(2, mails.Count);
				Assert.StartsWith("intent: VIEW mailto:contacto@mail.example?", mails[0]);
				Assert.StartsWith("intent: VIEW mailto:" + Application.Context.GetString(Resource.String.advert_email) + "?", mails[1]);
				Assert.StartsWith("AboutActivity: \"Acerca de\"", app.Tap("screen"));
			}
		}

		[Fact]
		public async Task DebugInfo_ShowsCounts_Installation_FirstRun_AndLastUpdate()
		{
			using (var app = new AppDevice(api))
			{
				// Waiting for the home screen caches a first page, and RegisteredId gives the id
				// the debug text must show.
				app.Screen("MainActivity: \"Inicio\"");
				var id = await RegisteredId();
				app.Tap("search Debug info");

				var text = app.Device.TopActivity.FindViewById<TextView>(Resource.Id.debugTextView).Text;
				var cached = new ArticlesProvider(ZallatixApplication.Blog).GetArticlesCachedCount();
				Assert.True(cached >= 12);
				// Each line of the debug text ends with Environment.NewLine; dates use the
				// universal sortable "u" format, and last update is the final line.
				Assert.Contains("Artículos en caché: " + cached + Environment.NewLine, text);
				Assert.Contains("Instalación: " + id + Environment.NewLine, text);
				Assert.Contains("Primer arranque: " + CoreSettings.FirstRun.Value.ToString("u"), text);
				Assert.EndsWith("Última actualización: " + CoreSettings.LastUpdate.ToString("u"), text);
			}
		}

		[Fact]
		public void Offline_ListsComeFromTheCache_AndAFailedLoadShowsTheDialog()
		{
			using (var app = new AppDevice(api))
			{
				var titles = AppDevice.ArticleTitles(app.Screen("MainActivity: \"Inicio\""));
				// With the network off, refresh keeps the home list from the cache and shows no
				// dialog.
				app.Tap("network off");
				app.Tap("menu action_refresh");
				var screen = app.Screen("MainActivity: \"Inicio\"");
				Assert.Equal(titles, AppDevice.ArticleTitles(screen));
				Assert.DoesNotContain("dialog:", screen);

				app.Drawer("Aplicaciones");
				// A category never loaded before has nothing cached, so it shows an empty list and
				// the connection dialog, which the positive button closes.
				var dialog = "dialog: \"" + Application.Context.GetString(Resource.String.dialog_network_conection_title) + "\"";
				screen = app.Screen(dialog);
				Assert.Contains(dialog, screen);
				Assert.Empty(AppDevice.ArticleTitles(screen));
				app.Tap("dialog positive");
				Assert.DoesNotContain("dialog:", app.Tap("screen"));
			}
		}

		[Fact]
		public void Banner_NoFill_KeepsTheFooterHidden_AndIsReported()
		{
			using (var app = new AppDevice(api))
			{
				// The footer holding the banner stays gone when no ad fills, and each screen with
				// a banner logs one NO_FILL, so opening an article brings the count to 2.
				Assert.Contains("LinearLayout @main_activity_footer [gone]", app.Screen("MainActivity: \"Inicio\""));
				Assert.Equal(1, app.Count(NoFill));

				app.Tap("item " + List + " 1");
				Assert.Contains("LinearLayout @details_activity_footer [gone]", app.Screen("DetailsActivity"));
				Assert.Equal(2, app.Count(NoFill));
			}
		}
	}
}
