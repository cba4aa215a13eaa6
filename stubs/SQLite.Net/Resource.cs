// Replacement for the SQLite.Net ORM: the Android platform's resource ids, which the app's Resource.Designer.cs assigns.
namespace SQLite.Net.Platform.XamarinAndroid
{
	public class Resource
	{
		public class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}
