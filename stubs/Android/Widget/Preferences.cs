// Stand-in for Mono.Android (Android.Preferences): preference screens read from the app's Resources/xml, values kept in the default shared preferences.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences(Context context)
		{
			// The context argument is ignored and the device's single default store is returned;
			// Android instead derives the default preferences file from the context's package
			// name.
			return Device.Require().DefaultPreferences;
		}
	}

	public class Preference : Java.Lang.Object
	{
		internal Preference(Context context)
		{
			Context = context;
		}

		internal Context Context { get; private set; }

		internal string Key { get; set; }

		internal string Title { get; set; }

		internal string Summary { get; set; }

		internal string DefaultValue { get; set; }

		public ISharedPreferences SharedPreferences => Device.Require().DefaultPreferences;

		internal SharedPreferencesStore Store => Device.Require().DefaultPreferences;

		/// <summary>A value set by the user: kept in the shared preferences (whose listeners hear it) and shown.</summary>
		internal void ChangeByUser(string text)
		{
			Persist(Store.Convert(Key, text, ValueType));
		}

		internal virtual Type ValueType => null;

		internal virtual void Persist(object value)
		{
			Store.EditTyped().PutTyped(Key, value).Commit();
		}

		/// <summary>Reads the stored value, keeping the default (as Android does when it attaches the preference).</summary>
		internal virtual void Attach()
		{
		}

		internal virtual void Describe(StringBuilder line)
		{
			if (Summary != null)
				line.Append(" summary=\"").Append(ScreenDump.Shorten(Summary)).Append('"');
		}

	}

	public class PreferenceGroup : Preference
	{
		readonly List<Preference> children = new List<Preference>();

		internal PreferenceGroup(Context context) : base(context)
		{
		}

		internal List<Preference> Children => children;

		internal Preference FindPreference(string key)
		{
			foreach (var child in children) {
				if (child.Key == key)
					return child;
				if (child is PreferenceGroup group) {
					var found = group.FindPreference(key);
					if (found != null)
						return found;
				}
			}
			return null;
		}
	}

	public class PreferenceScreen : PreferenceGroup
	{
		internal PreferenceScreen(Context context) : base(context)
		{
		}
	}

	public class PreferenceCategory : PreferenceGroup
	{
		internal PreferenceCategory(Context context) : base(context)
		{
		}
	}

	public class TwoStatePreference : Preference
	{
		internal TwoStatePreference(Context context) : base(context)
		{
		}

		internal bool Checked { get; set; }

		internal string SummaryOn { get; set; }

		internal string SummaryOff { get; set; }

		internal override Type ValueType => typeof(bool);

		internal override void Persist(object value)
		{
			Checked = (bool)value;
			base.Persist(value);
		}

		internal override void Attach()
		{
			var store = Store;
			if (store.Contains(Key))
				Checked = store.GetBoolean(Key, false);
			else if (DefaultValue != null)
				Persist(DefaultValue == "true");
		}

		internal override void Describe(StringBuilder line)
		{
			line.Append(Checked ? " [on]" : " [off]");
			string summary = Checked ? SummaryOn : SummaryOff;
			if (summary != null)
				line.Append(" summary=\"").Append(summary).Append('"');
			else
				base.Describe(line);
		}
	}

	public class SwitchPreference : TwoStatePreference
	{
		internal SwitchPreference(Context context) : base(context)
		{
		}
	}

	public class ListPreference : Preference
	{
		internal ListPreference(Context context) : base(context)
		{
		}

		internal string Value { get; set; }

		internal string[] Entries { get; set; }

		internal string[] EntryValues { get; set; }

		internal string Entry {
			get {
				int index = FindIndexOfValue(Value);
				return index >= 0 && Entries != null && index < Entries.Length ? Entries[index] : null;
			}
		}

		int FindIndexOfValue(string value)
		{
			// With duplicate entry values this gives the first match, whereas Android's
			// ListPreference.findIndexOfValue scans from the end and gives the last one.
			return EntryValues == null || value == null ? -1 : Array.IndexOf(EntryValues, value);
		}

		internal override Type ValueType => typeof(string);

		internal override void Persist(object value)
		{
			Value = (string)value;
			base.Persist(value);
		}

		internal override void Attach()
		{
			var store = Store;
			if (store.Contains(Key))
				Value = store.GetString(Key, null);
			else if (DefaultValue != null)
				Persist(DefaultValue);
		}

		internal override void Describe(StringBuilder line)
		{
			line.Append(" value=").Append(Value ?? "(none)");
			if (Entry != null)
				line.Append(" \"").Append(Entry).Append('"');
			base.Describe(line);
		}
	}

	/// <summary>A fragment that shows a preference screen; its view lists the preferences for the screen dump.</summary>
	public class PreferenceFragment : Fragment
	{
		PreferenceScreen screen;

		public PreferenceFragment()
		{
		}

		public PreferenceScreen PreferenceScreen => screen;

		public void AddPreferencesFromResource(int preferencesResId)
		{
			var table = Device.Require().AppResources;
			var root = table.LoadXml(preferencesResId, "xml");
			var context = (Context)Activity ?? Device.Require().Application;
			if (screen == null)
				screen = new PreferenceScreen(context);
			foreach (var element in root.Elements())
				screen.Children.Add(Build(element, context, table));
		}

		static string Attribute(XElement element, string name)
		{
			var attribute = element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
			return attribute == null ? null : attribute.Value;
		}

		static Preference Build(XElement element, Context context, AppResources table)
		{
			Preference preference;
			switch (element.Name.LocalName) {
			case "PreferenceCategory":
				preference = new PreferenceCategory(context);
				break;
			case "SwitchPreference":
				preference = new SwitchPreference(context);
				break;
			case "ListPreference":
				preference = new ListPreference(context);
				break;
			default:
				// Only categories, switches and lists are built here, and any other element
				// throws; Android's inflater also creates other preference classes such as
				// CheckBoxPreference and EditTextPreference.
				throw new InflateException("Unknown preference " + element.Name.LocalName);
			}
			Func<string, string> text = name => Attribute(element, name) == null ? null : table.ResolveText(Attribute(element, name));
			preference.Key = Attribute(element, "key");
			preference.Title = text("title");
			preference.Summary = text("summary");
			preference.DefaultValue = text("defaultValue");
			if (preference is TwoStatePreference twoState) {
				twoState.SummaryOn = text("summaryOn");
				twoState.SummaryOff = text("summaryOff");
			}
			if (preference is ListPreference list) {
				if (Attribute(element, "entries") != null)
					list.Entries = table.GetStringArray(table.ResolveReference(Attribute(element, "entries")));
				if (Attribute(element, "entryValues") != null)
					list.EntryValues = table.GetStringArray(table.ResolveReference(Attribute(element, "entryValues")));
			}
			if (preference is PreferenceGroup group) {
				foreach (var child in element.Elements())
					group.Children.Add(Build(child, context, table));
			}
			if (preference.Key != null)
				preference.Attach();
			return preference;
		}

		internal Preference FindPreference(string key)
		{
			return screen == null ? null : screen.FindPreference(key);
		}

		PreferenceListView screenView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			screenView = new PreferenceListView(inflater.Context, this);
			return screenView;
		}

		/// <summary>The list of preferences as the screen dump shows it, one line each.</summary>
		sealed class PreferenceListView : ViewGroup
		{
			readonly PreferenceFragment fragment;

			public PreferenceListView(Context context, PreferenceFragment fragment) : base(context)
			{
				this.fragment = fragment;
			}

			internal override string DumpName => "PreferenceScreen";

			internal override IEnumerable<KeyValuePair<string, View>> DumpChildren()
			{
				var rows = new List<KeyValuePair<string, View>>();
				if (fragment.screen != null)
					Add(rows, fragment.screen, 0);
				return rows;
			}

			void Add(List<KeyValuePair<string, View>> rows, PreferenceGroup group, int depth)
			{
				foreach (var preference in group.Children) {
					rows.Add(new KeyValuePair<string, View>(new string(' ', depth * 2), new PreferenceRow(Context, preference)));
					if (preference is PreferenceGroup child)
						Add(rows, child, depth + 1);
				}
			}
		}

		sealed class PreferenceRow : View
		{
			readonly Preference preference;

			public PreferenceRow(Context context, Preference preference) : base(context)
			{
				this.preference = preference;
			}

			internal override string DumpName => preference.GetType().Name;

			internal override void DumpDetails(StringBuilder line)
			{
				if (preference.Key != null)
					line.Append(" key=").Append(preference.Key);
				if (preference.Title != null)
					line.Append(" \"").Append(preference.Title).Append('"');
				preference.Describe(line);
			}
		}
	}
}
