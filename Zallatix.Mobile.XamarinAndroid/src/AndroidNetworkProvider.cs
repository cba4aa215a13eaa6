/*
 * Each property fetches the ConnectivityManager again and checks one NetworkInfo: the active
 * network, the Wi-Fi network or the mobile network. Start and Stop have empty bodies because
 * nothing is registered or kept between calls.
 */
using System;

using Android.Content;
using Android.Net;

using Zallatix.Mobile.Core.Modules;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Network state as the connectivity service reports it at the moment of asking.
	/// </summary>
	public class AndroidNetworkProvider : INetworkProvider
	{
		private readonly Context context;

		public AndroidNetworkProvider (Context context)
		{
			this.context = context;
		}

		private ConnectivityManager ConnectivityManager {
			get {
				return (ConnectivityManager) this.context.GetSystemService (Context.ConnectivityService);
			}
		}

		public void Start ()
		{
		}

		public void Stop ()
		{
		}

		public bool IsNetworkAvailable {
			get {
				NetworkInfo networkInfo = this.ConnectivityManager.ActiveNetworkInfo;
				// No active network gives a null NetworkInfo, which counts as offline.
				// ArticlesProvider then answers from the cache, and its API lookups return null.
				return networkInfo != null && networkInfo.IsConnected;
			}
		}

		public bool IsWiFiEnabled {
			get {
				NetworkInfo networkInfo = this.ConnectivityManager.GetNetworkInfo (ConnectivityType.Wifi);
				return networkInfo != null && networkInfo.IsConnected;
			}
		}

		public bool IsCellularDataEnabled {
			get {
				NetworkInfo networkInfo = this.ConnectivityManager.GetNetworkInfo (ConnectivityType.Mobile);
				return networkInfo != null && networkInfo.IsConnected;
			}
		}
	}
}
