using System.Threading.Tasks;

namespace Zallatix.Mobile.Core.Providers.Interfaces
{
	/// <summary>
	/// The list actions that act on every cached article at once.
	/// </summary>
	public interface IArticlesProvider
	{
		void MarkAllUnreadArticlesAsRead();

		Task DeleteAllSavedArticles();
	}
}
