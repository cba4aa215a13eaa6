/*
 * Reveals the ad container once an ad loads and reports outcomes through
 * ZallatixApplication.SendEvent under "Ads": FILL on load, an error label on failure and CLICK
 * when the ad leaves the app.
 */
using Android.Widget;

using Android.Gms.Ads;
using Google.Analytics.Tracking;
using Xamarin;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class AdViewListener : AdListener
	{		
		LinearLayout adContent;

		public AdViewListener(LinearLayout content)
		{
			this.adContent = content;
		}

		public override void OnAdLoaded ()
		{
			base.OnAdLoaded ();

			// Only this callback shows the container, so it keeps its layout visibility until an
			// ad fills.
			adContent.Visibility = Android.Views.ViewStates.Visible;

			ZallatixApplication.SendEvent ("Ads", "Google Admob", "FILL");
		}

		public override void OnAdFailedToLoad (int p0)
		{			
			base.OnAdFailedToLoad (p0);

			// Kept for any code the switch does not match, so an unlisted code is reported as
			// NOT_INITIALIZED.
			string errorStatus = "NOT_INITIALIZED";
			switch (p0) {
			case AdRequest.ErrorCodeInternalError:
				errorStatus = "INTERNAL_ERROR";
				break;
			case AdRequest.ErrorCodeInvalidRequest:
				errorStatus = "INVALID_REQUEST";
				break;
			case AdRequest.ErrorCodeNetworkError:
				errorStatus = "NETWORK_ERROR";
				break;
			case AdRequest.ErrorCodeNoFill:
				errorStatus = "NO_FILL";
				break;		
			default:
				break;
			}

			ZallatixApplication.SendEvent ("Ads", "Google Admob", errorStatus);
		}

		public override void OnAdLeftApplication ()
		{
			ZallatixApplication.SendEvent ("Ads", "Google Admob", "CLICK");
			base.OnAdLeftApplication ();
		}

	}

}
