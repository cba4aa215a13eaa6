// Stand-in for the crash reporter (Xamarin.Insights): only the resource ids its library part gets from the app's Resource class.
namespace Xamarin.InsightsCore
{
	public partial class Resource
	{
		public partial class String
		{
			public static int ApplicationName;
			public static int Hello;
		}
	}
}
