using PCLWebUtility;

namespace Zallatix.Mobile.Core
{
    public static class UrlExtensions
    {
        public static string EncodePartial(this string url)
        {
            var protocol = url.Substring(0, url.IndexOf("//") + 1);
            url = url.Replace(protocol, string.Empty);

            var parts = url.Split('/');

            // parts[0] is empty and parts[1] is the host, whose ":port" must stay as it is.
            for (var i = 2; i < parts.Length; i++)
            {
                parts[i] = WebUtility.UrlEncode(parts[i]);
            }
            return protocol + string.Join("/", parts);
        }
    }
}
