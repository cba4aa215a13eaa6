// Stand-in for the Android resource table: ids from the app's generated Resource class, values and files from its Resources folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.App
{
	/// <summary>
	/// Maps every id of the app's Resource class (its nested classes: Id, Layout, String, Color, ...) to its kind and
	/// name, and reads values/*.xml. Kinds are the lower-case class names (id, layout, string, color, style, ...).
	/// </summary>
	sealed class AppResources
	{
		public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

		readonly Dictionary<int, KeyValuePair<string, string>> names = new Dictionary<int, KeyValuePair<string, string>>();
		readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		readonly Dictionary<string, XElement> values = new Dictionary<string, XElement>();
		readonly Dictionary<string, string> valueNames = new Dictionary<string, string>();
		readonly string resourcesFolder;
		int nextGeneratedId = 0x7f7f0000;

		public AppResources(Assembly appAssembly, string appFolder)
		{
			AppFolder = appFolder;
			resourcesFolder = Path.Combine(appFolder, "Resources");
			var resource = appAssembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedTypes().Any(n => n.Name == "Id" || n.Name == "Layout"));
			if (resource != null) {
				foreach (var kindType in resource.GetNestedTypes()) {
					if (kindType.Name == "Styleable")
						continue;
					string kind = kindType.Name.ToLowerInvariant();
					if (kind == "attribute")
						kind = "attr";
					foreach (var field in kindType.GetFields(BindingFlags.Public | BindingFlags.Static)) {
						if (field.FieldType != typeof(int))
							continue;
						int value = (int)(field.IsLiteral ? field.GetRawConstantValue() : field.GetValue(null));
						names[value] = new KeyValuePair<string, string>(kind, field.Name);
						ids[kind + "/" + field.Name] = value;
					}
				}
			}
			string valuesFolder = Path.Combine(resourcesFolder, "values");
			if (Directory.Exists(valuesFolder)) {
				foreach (var file in Directory.GetFiles(valuesFolder, "*.xml").OrderBy(f => f, StringComparer.Ordinal)) {
					foreach (var element in XDocument.Load(file).Root.Elements()) {
						string name = (string)element.Attribute("name");
						if (name == null)
							continue;
						string kind = element.Name.LocalName;
						if (kind == "item")
							kind = (string)element.Attribute("type") ?? kind;
						if (kind == "string-array" || kind == "integer-array")
							kind = "array";
						values[kind + "/" + FieldName(name)] = element;
						valueNames[kind + "/" + FieldName(name)] = name;
					}
				}
			}
		}

		public string AppFolder { get; private set; }

		public string AssetsFolder => Path.Combine(AppFolder, "Assets");

		/// <summary>Resource file names and style names use dots where the generated field names use underscores.</summary>
		public static string FieldName(string name)
		{
			return name.Replace('.', '_');
		}

		public string KindOf(int id)
		{
			KeyValuePair<string, string> entry;
			return names.TryGetValue(id, out entry) ? entry.Key : null;
		}

		public string NameOf(int id)
		{
			KeyValuePair<string, string> entry;
			return names.TryGetValue(id, out entry) ? entry.Value : null;
		}

		/// <summary>The name as the values file writes it (Theme.Zallatix.Light), else the generated field name.</summary>
		public string ValueNameOf(int id)
		{
			KeyValuePair<string, string> entry;
			if (!names.TryGetValue(id, out entry))
				return null;
			string name;
			return valueNames.TryGetValue(entry.Key + "/" + entry.Value, out name) ? name : entry.Value;
		}

		public string Describe(int id)
		{
			KeyValuePair<string, string> entry;
			return names.TryGetValue(id, out entry) ? "@" + entry.Key + "/" + entry.Value : "#0x" + id.ToString("x8");
		}

		/// <summary>The id of kind/name, or 0 when the app has no such resource (as Resources.getIdentifier).</summary>
		public int GetIdentifier(string name, string kind)
		{
			int id;
			return ids.TryGetValue(kind + "/" + FieldName(name), out id) ? id : 0;
		}

		/// <summary>An @+id/ that the generated class lacks gets an id of its own, so FindViewById by name still works.</summary>
		public int GetOrAddId(string name)
		{
			lock (ids) {
				int id = GetIdentifier(name, "id");
				if (id != 0)
					return id;
				id = nextGeneratedId++;
				ids["id/" + FieldName(name)] = id;
				names[id] = new KeyValuePair<string, string>("id", FieldName(name));
				return id;
			}
		}

		public static Exception NotFound(string what)
		{
			return new Android.Content.Res.Resources.NotFoundException(what);
		}

		KeyValuePair<string, string> Entry(int id)
		{
			KeyValuePair<string, string> entry;
			if (!names.TryGetValue(id, out entry))
				throw NotFound("Resource ID #0x" + id.ToString("x"));
			return entry;
		}

		XElement Value(string kind, string name, int id)
		{
			XElement element;
			if (!values.TryGetValue(kind + "/" + name, out element))
				throw NotFound("Resource ID #0x" + id.ToString("x") + " (" + kind + "/" + name + ") has no value in Resources/values");
			return element;
		}

		/// <summary>The text of a string resource; a colour gives its #aarrggbb text and numbers their digits, as on Android.</summary>
		public string GetString(int id)
		{
			var entry = Entry(id);
			switch (entry.Key) {
			case "string":
				return ResolveText(Value("string", entry.Value, id).Value, id);
			case "color":
				return "#" + ((uint)GetColor(id)).ToString("x8");
			case "integer":
			case "bool":
			case "dimen":
				return ResolveText(Value(entry.Key, entry.Value, id).Value, id);
			default:
				throw NotFound("Resource ID #0x" + id.ToString("x") + " is a " + entry.Key + ", not a string");
			}
		}

		public int GetColor(int id)
		{
			var entry = Entry(id);
			if (entry.Key != "color")
				throw NotFound("Resource ID #0x" + id.ToString("x") + " is a " + entry.Key + ", not a color");
			string text = Value("color", entry.Value, id).Value.Trim();
			return ParseColorText(text, id);
		}

		int ParseColorText(string text, int id)
		{
			if (text.StartsWith("@color/")) {
				int other = GetIdentifier(text.Substring(7), "color");
				if (other == 0)
					throw NotFound(text);
				return GetColor(other);
			}
			if (text.StartsWith("@android:color/")) {
				switch (text.Substring(15)) {
				case "white":
					return unchecked((int)0xffffffff);
				case "black":
					return unchecked((int)0xff000000);
				case "transparent":
					return 0;
				}
			}
			return Android.Graphics.Color.ParseColor(text).ToArgb();
		}

		public string[] GetStringArray(int id)
		{
			var entry = Entry(id);
			if (entry.Key != "array")
				throw NotFound("Resource ID #0x" + id.ToString("x") + " is not an array");
			return Value("array", entry.Value, id).Elements("item").Select(e => ResolveText(e.Value, id)).ToArray();
		}

		/// <summary>Android's string rules: outer quotes kept literally, whitespace runs folded, backslash escapes.</summary>
		static string Unescape(string raw)
		{
			var text = new StringBuilder();
			bool quoted = false;
			bool space = false;
			for (int i = 0; i < raw.Length; i++) {
				char c = raw[i];
				if (c == '"') {
					quoted = !quoted;
					continue;
				}
				if (c == '\\' && i + 1 < raw.Length) {
					char n = raw[++i];
					text.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
					space = false;
					continue;
				}
				if (!quoted && char.IsWhiteSpace(c)) {
					if (!space)
						text.Append(' ');
					space = true;
					continue;
				}
				space = false;
				text.Append(c);
			}
			return quoted ? text.ToString() : text.ToString().Trim();
		}

		/// <summary>A literal or a reference such as @string/name.</summary>
		public string ResolveText(string raw, int id = 0)
		{
			if (raw == null)
				return null;
			string trimmed = raw.Trim();
			if (trimmed.StartsWith("@") && !trimmed.StartsWith("@+") && trimmed.Contains("/")) {
				int other = ResolveReference(trimmed);
				return GetString(other);
			}
			return Unescape(raw);
		}

		/// <summary>The id of a reference such as @string/name, @+id/name, @xml/name; a missing one throws.</summary>
		public int ResolveReference(string reference)
		{
			var match = Regex.Match(reference.Trim(), @"^@\+?(?:android:)?([a-z\-]+)/(.+)$");
			if (!match.Success)
				throw NotFound(reference);
			string kind = match.Groups[1].Value;
			string name = match.Groups[2].Value;
			if (reference.Contains("android:"))
				return AndroidIds.Find(kind, name);
			if (kind == "id")
				return GetOrAddId(name);
			int id = GetIdentifier(name, kind);
			if (id == 0)
				throw NotFound(reference);
			return id;
		}

		/// <summary>The file of a layout, menu or xml resource, whatever the case of its name.</summary>
		public string FindFile(int id, string kind)
		{
			var entry = Entry(id);
			if (entry.Key != kind)
				throw NotFound("Resource ID #0x" + id.ToString("x") + " is a " + entry.Key + ", not a " + kind);
			string folder = Path.Combine(resourcesFolder, kind);
			if (Directory.Exists(folder)) {
				foreach (var file in Directory.GetFiles(folder)) {
					string name = Path.GetFileNameWithoutExtension(file);
					string extension = Path.GetExtension(file).ToLowerInvariant();
					if ((extension == ".axml" || extension == ".xml") && string.Equals(FieldName(name), entry.Value, StringComparison.OrdinalIgnoreCase))
						return file;
				}
			}
			throw NotFound("Resource ID #0x" + id.ToString("x") + ": no file Resources/" + kind + "/" + entry.Value + ".axml");
		}

		public XElement LoadXml(int id, string kind)
		{
			return XDocument.Load(FindFile(id, kind), LoadOptions.SetLineInfo).Root;
		}
	}

	/// <summary>The few platform ids (android:id/...) that the app names.</summary>
	static class AndroidIds
	{
		public const int Content = 16908290;
		public const int SearchPlate = 16909298;
		public const int SearchSourceText = 16909299;

		public static int Find(string kind, string name)
		{
			if (kind == "id") {
				switch (name) {
				case "home":
					return Android.Resource.Id.Home;
				case "content":
					return Content;
				case "search_plate":
					return SearchPlate;
				case "search_src_text":
					return SearchSourceText;
				}
			}
			return 0;
		}

		public static string NameOf(int id)
		{
			switch (id) {
			case Android.Resource.Id.Home:
				return "android:home";
			case Content:
				return "android:content";
			case SearchPlate:
				return "android:search_plate";
			case SearchSourceText:
				return "android:search_src_text";
			}
			return null;
		}
	}
}

namespace Android
{
	/// <summary>Stand-in for the platform's own resource ids.</summary>
	public sealed class Resource
	{
		public sealed class Id
		{
			public const int Home = 16908332;
		}
	}
}
