// Replacement for the PCLWebUtility library: hands on to System.Net.WebUtility.
namespace PCLWebUtility
{
	public static class WebUtility
	{
		public static string UrlEncode(string value)
		{
			return System.Net.WebUtility.UrlEncode(value);
		}

		public static string HtmlDecode(string value)
		{
			return System.Net.WebUtility.HtmlDecode(value);
		}
	}
}
