/*
 * Shared string constants: blog keys in Blogs and channel identifiers in YouTubeChannels. Every
 * member is static readonly rather than const.
 */
namespace Zallatix.Mobile.Core.Values
{
#pragma warning disable 1591 // Missing XML commentary
    public static class Blogs
    {
        /// <summary>
        /// Each value is its member name in lowercase, so AtlasCultural becomes "atlascultural".
        /// </summary>
        public static readonly string Andro4all = "andro4all";
        public static readonly string Applesencia = "applesencia";
        public static readonly string AtlasCultural = "atlascultural";
        public static readonly string Capitalibre = "capitalibre";
        public static readonly string FrenoMotor = "frenomotor";
        public static readonly string PlacerAlPlato = "placeralplato";
        public static readonly string Rootear = "rootear";
        public static readonly string SportAdictos = "sportadictos";
        public static readonly string WinPhoneMetro = "winphonemetro";
        public static readonly string Xombit = "xombit";
        public static readonly string XombitGames = "xombitgames";
        public static readonly string XombitMusic = "xombitmusic";
        public static readonly string Dev = "dev";
    }

    public static class YouTubeChannels
    {
        /// <summary>
        /// These values are opaque channel identifiers, kept exactly as written.
        /// </summary>
        public static readonly string Andro4all = "UCok_yhjwg4WSx3s_2Yh8ZjQ";
        public static readonly string WinPhoneMetro = "UCBJ3Fs2dtKjb-jfhH3_agAQ";
    }
#pragma warning restore 1591 // Missing XML commentary
}
