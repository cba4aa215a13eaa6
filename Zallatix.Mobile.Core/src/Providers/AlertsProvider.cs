using System.Linq;
using System.Threading.Tasks;
using Zallatix.Mobile.Core.Providers.Interfaces;

namespace Zallatix.Mobile.Core.Providers
{
	public class AlertsProvider : IAlertsProvider
	{
		private readonly CacheProvider cacheProvider = new CacheProvider();

		/// <summary>
		/// The newest unread cached article flagged important or last-minute; an article with both
		/// flags gives an important alert.
		/// </summary>
		public async Task<Alert> GetCurrentAlert()
		{
			var articles = await cacheProvider.QueryArticles(a => !a.IsRead && (a.IsImportant || a.IsLastMinutes), 1).ConfigureAwait(false);
			var article = articles.FirstOrDefault();
			if (article == null)
			{
				return null;
			}
			return new Alert
			{
				Article = article,
				Type = article.IsImportant ? AlertType.Important : AlertType.LastMinutes
			};
		}
	}
}
