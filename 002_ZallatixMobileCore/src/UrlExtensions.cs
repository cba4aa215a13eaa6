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

            for (var i = 0; i < parts.Length; i++)
            {
                parts[i] = WebUtility.UrlEncode(parts[i]);
            }
            return protocol + string.Join("/", parts);
        }
    }
}
