// Stand-in for Mono.Android (Android.Content): contexts, intents and component names, backed by the stand-in device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x4000000,
		SingleTop = 0x20000000,
	}

	/// <summary>Every context of the app talks to the one running device.</summary>
	public abstract class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string SearchService = "search";
		public const string TelephonyService = "phone";

		protected Context()
		{
		}

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal Device Device => Device.Require();

		public virtual Android.Content.Res.Resources Resources => Device.Resources;

		public virtual Android.Content.Res.AssetManager Assets => new Android.Content.Res.AssetManager(Device.AppResources.AssetsFolder);

		public virtual string PackageName => Device.PackageName;

		public virtual Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager(Device);

		public virtual Java.IO.File FilesDir => new Java.IO.File(Device.DataDirectory);

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name) {
			case ConnectivityService:
				return new Android.Net.ConnectivityManager(Device);
			case SearchService:
				return new SearchManager();
			case TelephonyService:
				return new Android.Telephony.TelephonyManager();
			}
			return null;
		}

		public virtual void StartActivity(Intent intent)
		{
			Device.StartActivity(intent);
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper()
		{
		}

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// This gives the device's application, or this wrapper when there is none; on Android it
		/// gives the base context attached to the wrapper.
		/// </summary>
		public virtual Context BaseContext => Device.Application ?? (Context)this;
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException(string message) : base(message)
		{
		}
	}

	public sealed class ComponentName : Java.Lang.Object
	{
		internal ComponentName(Type type)
		{
			Type = type;
		}

		internal Type Type { get; private set; }
	}

	/// <summary>An intent: to one of the app's activities (by type), or an action that leaves the app.</summary>
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSearch = "android.intent.action.SEARCH";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		Bundle extras;

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		/// <summary>
		/// The context argument is ignored and only the type is kept, whereas Android builds a
		/// component name from the context's package and the class.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public Intent(Intent other)
		{
			Action = other.Action;
			Data = other.Data;
			Type = other.Type;
			Flags = other.Flags;
			ComponentType = other.ComponentType;
			if (other.extras != null)
				extras = new Bundle(other.extras);
		}

		internal Type ComponentType { get; set; }

		public string Action { get; set; }

		internal Android.Net.Uri Data { get; set; }

		internal string Type { get; set; }

		internal ActivityFlags Flags { get; set; }

		/// <summary>The extras, or null when none was put (as on Android).</summary>
		public Bundle Extras => extras == null ? null : new Bundle(extras);

		Bundle ExtrasForWrite => extras ?? (extras = new Bundle());

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		internal Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			ExtrasForWrite.PutString(name, value);
			return this;
		}

		public Intent PutExtra(string name, bool value)
		{
			ExtrasForWrite.PutBoolean(name, value);
			return this;
		}

		internal Intent PutExtra(string name, Intent value)
		{
			ExtrasForWrite.Put(name, value);
			return this;
		}

		public string GetStringExtra(string name)
		{
			return extras == null ? null : extras.GetString(name);
		}

		public bool GetBooleanExtra(string name, bool defaultValue)
		{
			return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
		}

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser);
			chooser.PutExtra(ExtraIntent, target);
			chooser.PutExtra(ExtraTitle, title);
			return chooser;
		}

		/// <summary>One line for the device log: action, data, type and the extras.</summary>
		internal string Describe()
		{
			var text = new StringBuilder();
			if (Action == ActionChooser && extras != null && extras.Get(ExtraIntent) is Intent target) {
				text.Append("chooser \"").Append(extras.GetString(ExtraTitle)).Append("\" for ").Append(target.Describe());
				return text.ToString();
			}
			string action = Action ?? "(no action)";
			text.Append(action.StartsWith("android.intent.action.") ? action.Substring(22) : action);
			if (Data != null)
				text.Append(' ').Append(Data);
			if (Type != null)
				text.Append(" type=").Append(Type);
			if (extras != null) {
				foreach (var key in extras.KeySet.OrderBy(k => k, StringComparer.Ordinal)) {
					string shortKey = key.StartsWith("android.intent.extra.") ? key.Substring(21).ToLowerInvariant() : key;
					text.Append(' ').Append(shortKey).Append("=\"").Append(extras.Get(key)).Append('"');
				}
			}
			return text.ToString();
		}
	}
}

namespace Android.Content.PM
{
	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; internal set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		readonly Device device;

		internal PackageManager(Device device)
		{
			this.device = device;
		}

		/// <summary>Only the app itself is installed on the stand-in device.</summary>
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			if (packageName != device.PackageName)
				throw new NameNotFoundException(packageName);
			// Only VersionName is filled; the flags are ignored, and the other fields Android
			// fills stay unset.
			return new PackageInfo { VersionName = device.VersionName };
		}

		/// <summary>
		/// This derives from System.Exception, not from Android.Util.AndroidException as on
		/// Android, so catching Java.Lang.Exception does not catch it.
		/// </summary>
		public class NameNotFoundException : System.Exception
		{
			public NameNotFoundException(string name) : base(name)
			{
			}
		}
	}

	[Flags]
	public enum PackageInfoFlags
	{
		None = 0,
	}
}

namespace Android.OS
{
	/// <summary>A key/value bundle (instance state, fragment arguments, intent extras).</summary>
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> map;

		public Bundle()
		{
			map = new Dictionary<string, object>();
		}

		public Bundle(Bundle other)
		{
			map = new Dictionary<string, object>(other.map);
		}

		internal ICollection<string> KeySet => map.Keys.ToList();

		public bool ContainsKey(string key) => map.ContainsKey(key);

		internal void Put(string key, object value) => map[key] = value;

		internal object Get(string key)
		{
			object value;
			return map.TryGetValue(key, out value) ? value : null;
		}

		T Get<T>(string key, T defaultValue)
		{
			object value;
			return map.TryGetValue(key, out value) && value is T typed ? typed : defaultValue;
		}

		public void PutString(string key, string value) => map[key] = value;

		public string GetString(string key) => Get<string>(key, null);

		public void PutInt(string key, int value) => map[key] = value;

		public int GetInt(string key) => Get(key, 0);

		public void PutBoolean(string key, bool value) => map[key] = value;

		public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
	}
}
