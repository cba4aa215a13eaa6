/*
 * Loads the first twelve articles of one blog from the shared API server, then checks that the
 * alerts provider offers flagged unread articles one at a time, newest first, reports an article
 * carrying both flags as important, and offers none once they are read.
 */
using System.Threading.Tasks;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Providers;

namespace Zallatix.Tests
{
	[Collection("api")]
	public class AlertsProviderTests
	{
		readonly ApiServerFixture api;

		public AlertsProviderTests(ApiServerFixture api)
		{
			this.api = api;
		}

		[Fact]
		public async Task GetCurrentAlert_NewestUnreadFlaggedArticle_ImportantWhenBoth()
		{
			TestCore.Init(api.BaseUrl);
			var alerts = new AlertsProvider();
			var articles = new ArticlesProvider("melronor");
			// Before any article is loaded, there is no alert to offer.
			Assert.Null(await alerts.GetCurrentAlert());

			// The first 12 articles: 1030 important, 1027 last-minute, 1019 both.
			await ArticlesProviderTests.Load(cb => articles.GetArticles(cb, 12, null, true));
			var expected = new[]
			{
				new { Id = "1030", Type = AlertType.Important },
				new { Id = "1027", Type = AlertType.LastMinutes },
				new { Id = "1019", Type = AlertType.Important }
			};
			var unread = 12;
			foreach (var step in expected)
			{
				var alert = await alerts.GetCurrentAlert();
				Assert.Equal(step.Id, alert.Article.ArticleId);
				Assert.Equal(step.Type, alert.Type);
				articles.MarkAsRead(step.Id);
				// Marking as read takes effect in the background, so the loop waits until the
				// unread count drops by one before asking for the next alert.
				await ArticlesProviderTests.Until(() => articles.GetUnreadCount() == unread - 1);
				unread--;
			}
			Assert.Null(await alerts.GetCurrentAlert());
		}
	}
}
