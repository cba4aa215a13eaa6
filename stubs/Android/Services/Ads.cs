// Stand-in for Google Play Services ads (Android.Gms.Ads): a banner view whose every request answers "no fill"; no ad is ever shown.
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
	public abstract class AdListener : Java.Lang.Object
	{
		public virtual void OnAdFailedToLoad(int errorCode)
		{
		}

		public virtual void OnAdLeftApplication()
		{
		}

		public virtual void OnAdLoaded()
		{
		}
	}

	public sealed class AdSize : Java.Lang.Object
	{
		readonly string name;

		AdSize(string name)
		{
			this.name = name;
		}

		public static AdSize SmartBanner { get; } = new AdSize("smart banner");

		public override string ToString() => name;
	}

	public sealed class AdRequest : Java.Lang.Object
	{
		public const int ErrorCodeInternalError = 0;
		public const int ErrorCodeInvalidRequest = 1;
		public const int ErrorCodeNetworkError = 2;
		public const int ErrorCodeNoFill = 3;

		AdRequest()
		{
		}

		public sealed class Builder : Java.Lang.Object
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdView : ViewGroup
	{
		public AdView(Context context) : base(context)
		{
		}

		public AdSize AdSize { get; set; }

		public string AdUnitId { get; set; }

		public AdListener AdListener { get; set; }

		/// <summary>Answers later on the UI thread, always with ErrorCodeNoFill.</summary>
		public void LoadAd(AdRequest adRequest)
		{
			if (AdSize == null || string.IsNullOrEmpty(AdUnitId))
				throw new Java.Lang.IllegalStateException("The ad size and ad unit ID must be set before loadAd is called.");
			var listener = AdListener;
			Device.Require().Post(() => listener?.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill));
		}

		/// <summary>Releases the banner; the stand-in holds nothing to release.</summary>
		public void Destroy()
		{
		}

		internal override void DumpDetails(StringBuilder line)
		{
			line.Append(" (no ad)");
		}
	}
}
