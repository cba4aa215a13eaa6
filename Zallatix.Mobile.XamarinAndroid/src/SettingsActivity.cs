using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Support.V4.App;
using Android.Content;
using Android.Content.PM;

using Google.Analytics.Tracking;

using Zallatix.Mobile.XamarinAndroid.Helpers;
using static Zallatix.Mobile.Core.CoreSettings;

namespace Zallatix.Mobile.XamarinAndroid
{
	[Activity (Label="Ajustes", Theme="@style/Theme.Zallatix.Light")]
	[MetaData ("android.support.PARENT_ACTIVITY", Value = "zallatix.mobile.xamarinandroid.MainActivity")]	
	public class SettingsActivity : Activity
	{
		/// <summary>
		/// Shows the preference fragment inside this screen's layout with the saved theme applied.
		/// </summary>
		protected override void OnCreate (Bundle bundle) 
		{
			// SetTheme must run before base.OnCreate and before any view is inflated, or the theme
			// does not apply.
			int currentTheme = SettingsProvider.GetValue ("Android.Theme", ZallatixApplication.Themes.LightTheme);
			this.SetTheme (currentTheme);
			base.OnCreate (bundle);

			ActionBar.SetDisplayHomeAsUpEnabled (true);
			SetContentView (Resource.Layout.activity_SettingsActivity);

			// Replace rather than add, so each OnCreate, including recreation after rotation,
			// leaves one fragment in the container.
			FragmentManager.BeginTransaction ().Replace (Resource.Id.settings_activity_frame, 
				new SettingsPreferenceFragment ()).Commit ();
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			var instance = EasyTracker.GetInstance (this);
			instance.ActivityStart (this);
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			var instance = EasyTracker.GetInstance (this);
			instance.ActivityStop (this);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// The parent comes from the PARENT_ACTIVITY metadata; without it the up intent cannot
			// be built.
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
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}
	}
}
