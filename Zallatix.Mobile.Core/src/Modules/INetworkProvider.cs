using Zallatix.Mobile.Core.Values;

namespace Zallatix.Mobile.Core.Modules
{
    /// <summary>
    /// Provides network info
    /// </summary>
    public interface INetworkProvider : ICoreProvider
    {
        /// <summary>
        /// Test if the network is available
        /// </summary>
        bool IsNetworkAvailable { get; }
        /// <summary>
        /// Test if WiFi is available and enabled
        /// </summary>
         bool IsWiFiEnabled { get; }
        /// <summary>
        /// Test if CellularData is available and enabled
        /// </summary>
        bool IsCellularDataEnabled { get; }
    }
}
