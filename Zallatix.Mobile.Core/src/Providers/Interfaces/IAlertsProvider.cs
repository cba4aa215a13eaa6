using System.Threading.Tasks;

namespace Zallatix.Mobile.Core.Providers.Interfaces
{
	public interface IAlertsProvider
	{
		/// <summary>
		/// The alert to show in the lists' header, or null when there is none.
		/// </summary>
		Task<Alert> GetCurrentAlert();
	}
}
