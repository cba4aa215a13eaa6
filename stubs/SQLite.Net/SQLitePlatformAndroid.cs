// Replacement for the SQLite.Net ORM: the Android platform that the app's initializer hands to the core.
using SQLite.Net.Interop;

namespace SQLite.Net.Platform.XamarinAndroid
{
	public class SQLitePlatformAndroid : ISQLitePlatform
	{
	}
}
