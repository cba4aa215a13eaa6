using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;

using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// The preference screen. The preferences are stored by the platform in the default shared
	/// preferences; this class turns the changes into what the other screens read.
	/// </summary>
	public class SettingsPreferenceFragment : PreferenceFragment, ISharedPreferencesOnSharedPreferenceChangeListener
	{
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			this.AddPreferencesFromResource (Resource.Xml.preferences);
		}

		public override void OnResume ()
		{
			base.OnResume ();
			this.PreferenceScreen.SharedPreferences.RegisterOnSharedPreferenceChangeListener (this);
		}

		public override void OnPause ()
		{
			base.OnPause ();
			this.PreferenceScreen.SharedPreferences.UnregisterOnSharedPreferenceChangeListener (this);
		}

		/// <summary>
		/// The theme list stores "light" or "dark", and the activities read the style id under
		/// "Android.Theme"; this screen is recreated at once in the new theme, the others when they
		/// resume. The notifications switch subscribes or unsubscribes the blog's channel.
		/// </summary>
		public void OnSharedPreferenceChanged (ISharedPreferences sharedPreferences, string key)
		{
			switch (key) {
			case "pref_key_appearance_theme":
				string theme = sharedPreferences.GetString (key, "light");
				int themeId = "dark".Equals (theme) ? ZallatixApplication.Themes.DarkTheme : ZallatixApplication.Themes.LightTheme;
				CoreSettings.SettingsProvider.SaveValue ("Android.Theme", themeId);

				ZallatixApplication.SendEvent ("Settings", "Theme", theme);
				this.Activity.Recreate ();
				break;
			case "pref_key_article_details_font_size":
				string fontSize = sharedPreferences.GetString (key, "0");

				ZallatixApplication.SendEvent ("Settings", "FontSize", fontSize);
				break;
			case "pref_key_notifications_switch_show":
				bool showNotifications = sharedPreferences.GetBoolean (key, false);
				var store = "blog-" + this.Resources.GetString (Resource.String.fullNameBlog);
				if (showNotifications) {
					CoreSettings.InstallationProvider.SubscribeChannel (store);
				} else {
					CoreSettings.InstallationProvider.UnsubscribeChannel (store);
				}

				ZallatixApplication.SendEvent ("Settings", "Notifications_Show", showNotifications ? "True" : "False");
				break;
			}
		}
	}
}
