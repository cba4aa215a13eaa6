// Stand-in for Mono.Android (Android.Net, Android.Telephony, Android.Webkit, Android.Provider): connectivity from the device's network switch, a fixed device id, a web view that keeps what it was given.
using System;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Net
{
	public sealed class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			if (uriString == null)
				throw new ArgumentNullException(nameof(uriString));
			return new Uri(uriString);
		}

		public override string ToString() => text;
	}

	public enum ConnectivityType
	{
		Mobile = 0,
		Wifi = 1,
	}

	public class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo(ConnectivityType type, bool connected)
		{
			Type = type;
			IsConnected = connected;
		}

		public bool IsConnected { get; private set; }

		internal ConnectivityType Type { get; private set; }
	}

	/// <summary>Follows the device's network switch: with the network off the active network is there but not connected.</summary>
	public class ConnectivityManager : Java.Lang.Object
	{
		readonly Device device;

		internal ConnectivityManager(Device device)
		{
			this.device = device;
		}

		public NetworkInfo ActiveNetworkInfo => new NetworkInfo(ConnectivityType.Wifi, device.NetworkAvailable);

		/// <summary>The device's one network is its wifi; it has no mobile data.</summary>
		public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
		{
			return new NetworkInfo(networkType, networkType == ConnectivityType.Wifi && device.NetworkAvailable);
		}
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		internal TelephonyManager()
		{
		}

		/// <summary>The same id on every run, as an emulator reports it.</summary>
		public string DeviceId => "000000000000000";
	}
}

namespace Android.Provider
{
	/// <summary>The namespace the app imports; it calls none of its members.</summary>
	public static class Settings
	{
	}
}

namespace Android.Webkit
{
	/// <summary>Keeps the page it is given; the dump shows its text without tags.</summary>
	public class WebView : ViewGroup
	{
		public WebView(Context context) : base(context)
		{
		}

		internal string Data { get; private set; }

		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			Data = data;
		}

		internal override void DumpDetails(StringBuilder line)
		{
			if (Data != null) {
				string body = Regex.Replace(Data, @"<(head|style|script)\b.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
				string text = Regex.Replace(Regex.Replace(body, "<[^>]*>", " "), @"\s+", " ").Trim();
				line.Append(" page=\"").Append(ScreenDump.Shorten(System.Net.WebUtility.HtmlDecode(text))).Append('"');
			}
		}
	}
}
