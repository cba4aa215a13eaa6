/*
 * Names the settings keys under which CoreSettings persists its three timestamps.
 */
namespace Zallatix.Mobile.Core
{
	static class CoreSettingsKeys
	{
		public static readonly string LastUpdate = "LastUpdate";
		public static readonly string LastYouTubeUpdate = "LastYouTubeUpdate";
		public static readonly string FirstRun = "FirstRun";
	}
}
