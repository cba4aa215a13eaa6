/*
 * Shows the about screen. OnCreate applies the stored theme, inflates the layout, restyles its
 * text views and enables the up arrow, then reports an About event carrying the version name.
 * OnStart and OnStop bracket the visible period with EasyTracker. Two text views act as links that
 * open mailto intents. The up arrow returns to MainActivity, which the metadata declares as the
 * parent, and starts a new task with a synthesized back stack when needed.
 */
using System;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Net;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.Support.V4.App;

using Google.Analytics.Tracking;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid.Helpers;
using static Zallatix.Mobile.Core.CoreSettings;

namespace Zallatix.Mobile.XamarinAndroid
{
	[Activity (Label = "Acerca de", Theme="@style/Theme.Zallatix.Light")]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "zallatix.mobile.xamarinandroid.MainActivity")]			
	public class AboutActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// The theme comes from the "Android.Theme" setting, and the light theme is the
			// fallback when nothing is stored.
			int currentTheme = SettingsProvider.GetValue ("Android.Theme", ZallatixApplication.Themes.LightTheme);
			this.SetTheme (currentTheme);

			SetContentView (Resource.Layout.activity_AboutActivity);
			ChangeTextFonts ();
			// Pressing the arrow arrives in OnOptionsItemSelected as Android.Resource.Id.Home.
			ActionBar.SetDisplayHomeAsUpEnabled(true);

			ZallatixApplication.SendEvent ("Zallatix", "About", ZallatixApplication.VersionName);		
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			// Pairs with ActivityStop in OnStop, so each visible period of this activity is
			// reported as one start and one stop.
			var instance = EasyTracker.GetInstance (this);
			instance.ActivityStart (this);
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			var instance = EasyTracker.GetInstance (this);
			instance.ActivityStop (this);
		}

		/// <summary>
		/// Every id must exist in activity_AboutActivity, or the matching lookup returns null and this
		/// method throws.
		/// </summary>
		void ChangeTextFonts()
		{
			TextView aboutTitleTextView = FindViewById<TextView> (Resource.Id.about_title_text_view);
			TextView aboutDescriptionTextView = FindViewById<TextView> (Resource.Id.about_description_text_view);
			TextView authorTitleTextView = FindViewById<TextView> (Resource.Id.author_title_text_view);
			TextView authorMotoTextView = FindViewById<TextView> (Resource.Id.author_moto_text_view);

			TextView contactMe = FindViewById<TextView> (Resource.Id.contact_me_text_view);

			TextView advertisingTitleTextView = FindViewById<TextView> (Resource.Id.advertising_title_text_view);
			TextView advertisingDescriptionTextView = FindViewById<TextView> (Resource.Id.advertising_description_text_view);
			TextView advertisingWithMe = FindViewById<TextView> (Resource.Id.advertising_with_you_text_view);
			TextView poweredByZallatix = FindViewById<TextView> (Resource.Id.powered_by_zallatix_text_view);

			aboutTitleTextView.Typeface = ApplicationFonts.robotoLight;
			aboutDescriptionTextView.Typeface = ApplicationFonts.robotoLight;
			authorTitleTextView.Typeface = ApplicationFonts.robotoMedium;
			authorMotoTextView.Typeface = ApplicationFonts.robotoLight;

			contactMe.Typeface = ApplicationFonts.robotoLight;
			// The color resource is read as text and parsed by Color.ParseColor, so it must
			// resolve to a color string that ParseColor accepts.
			contactMe.SetTextColor (Color.ParseColor(Resources.GetString (Resource.Color.app_primary_color)));
			contactMe.Click += OnContactClick;

			advertisingTitleTextView.Typeface = ApplicationFonts.robotoMedium;
			advertisingDescriptionTextView.Typeface = ApplicationFonts.robotoLight;

			advertisingWithMe.Typeface = ApplicationFonts.robotoLight;
			advertisingWithMe.SetTextColor (Color.ParseColor(Resources.GetString (Resource.Color.app_primary_color)));
			advertisingWithMe.Click += OnAdvertisingClick;
			poweredByZallatix.Typeface = ApplicationFonts.robotoMedium;
		}

		void OnContactClick (object sender, EventArgs e)
		{
			// Builds a mailto URI with empty subject and body parameters; ActionView on it lets
			// the system choose a mail app.
			string uriText = "mailto:" + "contacto@mail.example" + 
				"?subject=" + "" + 
				"&body=" + "";

			Intent intent = new Intent(Intent.ActionView);
			Android.Net.Uri uri = Android.Net.Uri.Parse(uriText);
			intent.SetData(uri);

			// The event is sent before StartActivity, so it is reported even if no app handles
			// mailto and StartActivity throws ActivityNotFoundException.
			ZallatixApplication.SendEvent ("Zallatix", "Link", "Contact");
			StartActivity(intent);
		}

		void OnAdvertisingClick (object sender, EventArgs e)
		{
			// Unlike the contact link, the address comes from the advert_email string resource.
			string email = this.Resources.GetString (Resource.String.advert_email);

			string uriText = "mailto:" + email + 
				"?subject=" + "" + 
				"&body=" + "";

			Intent intent = new Intent(Intent.ActionView);
			Android.Net.Uri uri = Android.Net.Uri.Parse(uriText);
			intent.SetData(uri);

			ZallatixApplication.SendEvent ("Zallatix", "Link", "Advertising");
			StartActivity(intent);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Only the up arrow is handled here; every other item falls through to the base class.
			if (item.ItemId == Android.Resource.Id.Home) {
				Intent upIntent = NavUtils.GetParentActivityIntent (this);
				if (NavUtils.ShouldUpRecreateTask (this, upIntent)) {
					// This activity is NOT part of this app's task, so create a new task
					// when navigating up, with a synthesized back stack.
					Android.App.TaskStackBuilder.Create (this)
						// Add all of this activity's parents to the back stack
						.AddNextIntentWithParentStack (upIntent)
							// Navigate up to the closest parent
							.StartActivities ();
				} else {
					// This activity is part of this app's task, so simply
					// navigate up to the logical parent activity.
					NavUtils.NavigateUpTo (this, upIntent);
				}
				// Returning true marks the press as consumed, so the base class does not handle it
				// too.
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}
	}
}
