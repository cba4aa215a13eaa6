/*
 * Reads and writes typed key/value settings for the core through one SharedPreferences that is
 * opened lazily. Each GetValue overload returns the supplied default when the key is absent. Each
 * SaveValue overload commits its single change at once. Start and Stop do nothing.
 */
using System;

using Android.Content;
using Android.Preferences;

using Zallatix.Mobile.Core.Modules;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Settings kept in the default shared preferences, the same store the settings screen writes.
	/// </summary>
	public class AndroidSettingsProvider : ISettingsProvider
	{
		private readonly Context context;
		/// <summary>
		/// Null until the Preferences property first runs; nothing else assigns it.
		/// </summary>
		private ISharedPreferences preferences;

		public AndroidSettingsProvider (Context context)
		{
			this.context = context;
		}

		/// <summary>
		/// Opened on first use, since the core reads settings before Start runs.
		/// </summary>
		private ISharedPreferences Preferences {
			get {
				if (this.preferences == null) {
					this.preferences = PreferenceManager.GetDefaultSharedPreferences (this.context);
				}
				return this.preferences;
			}
		}

		public void Start ()
		{
		}

		public void Stop ()
		{
		}

		public string GetValue (string key, string defaultValue)
		{
			// A missing key yields defaultValue. If the key was stored under another type,
			// Android's getter throws a ClassCastException and does not return the default.
			return this.Preferences.GetString (key, defaultValue);
		}

		public bool GetValue (string key, bool defaultValue)
		{
			return this.Preferences.GetBoolean (key, defaultValue);
		}

		public float GetValue (string key, float defaultValue)
		{
			return this.Preferences.GetFloat (key, defaultValue);
		}

		public int GetValue (string key, int defaultValue)
		{
			return this.Preferences.GetInt (key, defaultValue);
		}

		public long GetValue (string key, long defaultValue)
		{
			// Android keeps int and long values apart, so a value saved with SaveValue(int) must
			// be read back with the int overload.
			return this.Preferences.GetLong (key, defaultValue);
		}

		public void SaveValue (string key, string value)
		{
			ISharedPreferencesEditor editor = this.Preferences.Edit ();
			editor.PutString (key, value);
			// Commit writes synchronously, so the caller waits until the write is done. It returns
			// whether the write succeeded, and that result is ignored here.
			editor.Commit ();
		}

		public void SaveValue (string key, bool value)
		{
			ISharedPreferencesEditor editor = this.Preferences.Edit ();
			editor.PutBoolean (key, value);
			editor.Commit ();
		}

		public void SaveValue (string key, float value)
		{
			ISharedPreferencesEditor editor = this.Preferences.Edit ();
			editor.PutFloat (key, value);
			editor.Commit ();
		}

		public void SaveValue (string key, int value)
		{
			ISharedPreferencesEditor editor = this.Preferences.Edit ();
			editor.PutInt (key, value);
			editor.Commit ();
		}

		public void SaveValue (string key, long value)
		{
			ISharedPreferencesEditor editor = this.Preferences.Edit ();
			editor.PutLong (key, value);
			editor.Commit ();
		}
	}
}
