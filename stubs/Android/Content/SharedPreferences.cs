// Stand-in for Mono.Android (Android.Content shared preferences): typed values kept in one XML file per preferences name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;

namespace Android.Content
{
	public interface ISharedPreferencesOnSharedPreferenceChangeListener
	{
		void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
	}

	public interface ISharedPreferences
	{
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		float GetFloat(string key, float defValue);
		int GetInt(string key, int defValue);
		long GetLong(string key, long defValue);
		ISharedPreferencesEditor Edit();
		void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
		void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutFloat(string key, float value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutLong(string key, long value);
		bool Commit();
	}

	/// <summary>
	/// Values keep their type: reading a key with another type's getter throws, as on Android. Commit writes the
	/// file and tells the listeners (on the UI thread) which keys changed.
	/// </summary>
	sealed class SharedPreferencesStore : Java.Lang.Object, ISharedPreferences
	{
		readonly Device device;
		readonly string path;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		/// <summary>
		/// Listeners are held by strong references here, whereas Android keeps them weakly, so a
		/// listener that is never unregistered stays alive.
		/// </summary>
		readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();

		public SharedPreferencesStore(Device device, string path)
		{
			this.device = device;
			this.path = path;
			if (File.Exists(path))
				Load();
		}

		void Load()
		{
			foreach (var element in XDocument.Load(path).Root.Elements()) {
				string key = (string)element.Attribute("name");
				string value = (string)element.Attribute("value");
				// Elements of any other kind, such as Android's string sets, are skipped.
				switch (element.Name.LocalName) {
				case "string":
					values[key] = element.Value;
					break;
				case "boolean":
					values[key] = value == "true";
					break;
				case "int":
					values[key] = int.Parse(value, CultureInfo.InvariantCulture);
					break;
				case "long":
					values[key] = long.Parse(value, CultureInfo.InvariantCulture);
					break;
				case "float":
					values[key] = float.Parse(value, CultureInfo.InvariantCulture);
					break;
				}
			}
		}

		void Save()
		{
			var root = new XElement("map");
			foreach (var pair in values.OrderBy(p => p.Key, StringComparer.Ordinal)) {
				var value = pair.Value;
				if (value is string text)
					root.Add(new XElement("string", new XAttribute("name", pair.Key), text));
				else
					root.Add(new XElement(TypeName(value), new XAttribute("name", pair.Key), new XAttribute("value", System.Convert.ToString(value, CultureInfo.InvariantCulture).ToLowerInvariant())));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			new XDocument(root).Save(path);
		}

		static string TypeName(object value)
		{
			if (value is bool)
				return "boolean";
			if (value is int)
				return "int";
			if (value is long)
				return "long";
			if (value is float)
				return "float";
			return "string";
		}

		internal bool Contains(string key)
		{
			lock (values)
				return values.ContainsKey(key);
		}

		internal object Get(string key)
		{
			lock (values) {
				object value;
				return values.TryGetValue(key, out value) ? value : null;
			}
		}

		T Read<T>(string key, T defValue)
		{
			lock (values) {
				object value;
				if (!values.TryGetValue(key, out value))
					return defValue;
				if (value is T typed)
					return typed;
				// This throws InvalidCastException where Android throws ClassCastException.
				throw new InvalidCastException("The preference '" + key + "' holds a " + TypeName(value) + ", not a " + TypeName(defValue ?? (object)""));
			}
		}

		public string GetString(string key, string defValue) => Read(key, defValue);
		public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
		public float GetFloat(string key, float defValue) => Read(key, defValue);
		public int GetInt(string key, int defValue) => Read(key, defValue);
		public long GetLong(string key, long defValue) => Read(key, defValue);

		public ISharedPreferencesEditor Edit()
		{
			return new Editor(this);
		}


		internal ISharedPreferencesEditorTyped EditTyped() => new Editor(this);

		public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
		{
			lock (listeners)
				if (!listeners.Contains(listener))
					listeners.Add(listener);
		}

		public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
		{
			lock (listeners)
				listeners.Remove(listener);
		}

		/// <summary>A typed value for a preference typed as text: the stored value's type, else the given one, else bool for true/false.</summary>
		internal object Convert(string key, string text, Type type)
		{
			var existing = Get(key);
			type = existing != null ? existing.GetType() : type;
			if (type == null)
				type = text == "true" || text == "false" ? typeof(bool) : typeof(string);
			if (type == typeof(bool))
				return text == "true" || text == "on" || text == "1";
			if (type == typeof(int))
				return int.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(long))
				return long.Parse(text, CultureInfo.InvariantCulture);
			if (type == typeof(float))
				return float.Parse(text, CultureInfo.InvariantCulture);
			return text;
		}

		void Apply(Dictionary<string, object> changes)
		{
			var changed = new List<string>();
			lock (values) {
				foreach (var change in changes) {
					object old;
					bool had = values.TryGetValue(change.Key, out old);
					if (change.Value == null) {
						if (had)
							changed.Add(change.Key);
						values.Remove(change.Key);
					} else if (!had || !old.Equals(change.Value)) {
						values[change.Key] = change.Value;
						changed.Add(change.Key);
					}
				}
				Save();
			}
			if (changed.Count == 0)
				return;
			List<ISharedPreferencesOnSharedPreferenceChangeListener> targets;
			lock (listeners)
				targets = listeners.ToList();
			if (targets.Count == 0)
				return;
			device.RunOnUi(() => {
				foreach (var key in changed)
					foreach (var listener in targets)
						listener.OnSharedPreferenceChanged(this, key);
			});
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditorTyped
		{
			readonly SharedPreferencesStore store;
			/// <summary>
			/// Pending changes are not cleared after Commit, so a later Commit applies them again,
			/// whereas Android's editor empties them when it commits.
			/// </summary>
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();

			public Editor(SharedPreferencesStore store)
			{
				this.store = store;
			}

			ISharedPreferencesEditor Put(string key, object value)
			{
				changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
			public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
			public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
			public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
			public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
			public ISharedPreferencesEditor PutTyped(string key, object value) => Put(key, value);
			/// <summary>
			/// This always returns true and lets a failed write throw, whereas Android returns
			/// false when the file cannot be written.
			/// </summary>
			public bool Commit()
			{
				store.Apply(changes);
				return true;
			}
		}
	}

	interface ISharedPreferencesEditorTyped : ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutTyped(string key, object value);
	}
}
