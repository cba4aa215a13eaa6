// Stand-in for Mono.Android (Android.Views.LayoutInflater): builds one view object per element of the app's layout files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly string[] plainNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

		internal LayoutInflater(Context context)
		{
			Context = context;
		}

		internal Context Context { get; private set; }

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		/// <summary>Reads Resources/layout/&lt;name&gt;.axml; with attachToRoot the tree joins root and root is returned.</summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var table = Device.Require().AppResources;
			var element = table.LoadXml(resource, "layout");
			if (element.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				InflateChildren(element, root);
				return root;
			}
			var view = CreateView(element);
			if (view is ViewGroup group)
				InflateChildren(element, group);
			// When attachToRoot is false, root goes unused here, unlike Android, which still takes
			// the new view's layout parameters from it.
			if (root != null && attachToRoot) {
				root.AddView(view);
				return root;
			}
			return view;
		}

		void InflateChildren(XElement parent, ViewGroup group)
		{
			foreach (var element in parent.Elements()) {
				switch (element.Name.LocalName) {
				case "include":
					Include(element, group);
					break;
				// Skipped in this stub; Android gives focus to the view that holds this element.
				case "requestFocus":
					break;
				case "fragment":
					group.AddView(CreateFragmentPlaceholder(element));
					break;
				default:
					var view = CreateView(element);
					group.AddView(view);
					if (view is ViewGroup child)
						InflateChildren(element, child);
					break;
				}
			}
		}

		void Include(XElement element, ViewGroup group)
		{
			var table = Device.Require().AppResources;
			string layout = (string)element.Attribute("layout") ?? throw new InflateException("<include /> needs a layout attribute");
			int id = table.ResolveReference(layout);
			int before = group.ChildCount;
			Inflate(id, group, true);
			if (group.ChildCount == before + 1) {
				var included = group.GetChildAt(before);
				ApplyAttributes(included, element);
			}
		}

		/// <summary>A &lt;fragment&gt; element becomes a frame with its id; the fragment class is recorded for the dump.</summary>
		View CreateFragmentPlaceholder(XElement element)
		{
			var frame = new Android.Widget.FrameLayout(Context);
			ApplyAttributes(frame, element);
			return frame;
		}

		View CreateView(XElement element)
		{
			string tag = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
			var type = FindViewType(tag);
			if (type == null)
				throw new InflateException(LineOf(element) + ": Error inflating class " + tag);
			var attributes = new AttributeSet(element);
			View view;
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var withAttributes = type.GetConstructor(flags, null, new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }, null);
			// Android builds views only through the (Context, AttributeSet) constructor; this stub
			// falls back to a (Context) constructor when that one is missing.
			var plain = type.GetConstructor(flags, null, new[] { typeof(Context) }, null);
			try {
				if (withAttributes != null)
					view = (View)withAttributes.Invoke(new object[] { Context, attributes });
				else if (plain != null)
					view = (View)plain.Invoke(new object[] { Context });
				else
					throw new InflateException(LineOf(element) + ": " + type.FullName + " has no (Context) constructor");
			} catch (TargetInvocationException e) {
				throw new InflateException(LineOf(element) + ": Error inflating class " + tag + ": " + e.InnerException.Message);
			}
			if (view.Context == null)
				view.Context = Context;
			ApplyAttributes(view, element);
			return view;
		}

		static string LineOf(XElement element)
		{
			var info = (IXmlLineInfo)element;
			return "Binary XML file line #" + (info.HasLineInfo() ? info.LineNumber : 0);
		}

		/// <summary>Android names, support library names and the app's own Java-style names map to managed types.</summary>
		static Type FindViewType(string tag)
		{
			if (string.IsNullOrEmpty(tag))
				return null;
			lock (typeCache) {
				Type found;
				if (typeCache.TryGetValue(tag, out found))
					return found;
				var candidates = new List<string>();
				if (!tag.Contains('.')) {
					candidates.AddRange(plainNamespaces.Select(n => n + tag));
				} else {
					candidates.Add(tag);
					if (tag.StartsWith("com.google."))
						candidates.Add(tag.Substring(11));
				}
				var assemblies = new List<Assembly> { typeof(LayoutInflater).Assembly };
				var app = Device.Current?.AppAssembly;
				if (app != null) {
					assemblies.Add(app);
					assemblies.AddRange(app.GetReferencedAssemblies().Select(n => {
						try {
							return Assembly.Load(n);
						} catch (Exception) {
							return null;
						}
					}).Where(a => a != null));
				}
				foreach (var assembly in assemblies.Distinct()) {
					Type[] types;
					try {
						types = assembly.GetTypes();
					} catch (ReflectionTypeLoadException e) {
						types = e.Types.Where(t => t != null).ToArray();
					}
					found = types.FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract
						&& candidates.Any(c => string.Equals(c, t.FullName, StringComparison.OrdinalIgnoreCase)));
					if (found != null)
						break;
				}
				typeCache[tag] = found;
				return found;
			}
		}

		/// <summary>Gives the view its id, text, hint, visibility, image and background from the element.</summary>
		internal static void ApplyAttributes(View view, XElement element)
		{
			var table = Device.Require().AppResources;
			foreach (var attribute in element.Attributes()) {
				if (attribute.IsNamespaceDeclaration)
					continue;
				string name = attribute.Name.LocalName;
				string value = attribute.Value;
				// Attributes other than the cases below are only recorded here, unlike Android,
				// where the view itself reads them (sizes, padding, text size and so on).
				view.Attributes[name] = value;
				switch (name) {
				case "id":
					view.Id = table.ResolveReference(value);
					break;
				case "visibility":
					view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
					break;
				case "text":
					if (view is Android.Widget.TextView text)
						text.Text = table.ResolveText(value);
					break;
				case "hint":
					if (view is Android.Widget.TextView hinted)
						hinted.Hint = table.ResolveText(value);
					break;
				case "src":
					if (view is Android.Widget.ImageView image)
						image.ImageSource = value;
					break;
				case "background":
					view.BackgroundSource = value;
					break;
				}
			}
		}
	}

	/// <summary>The attributes of one layout element, for views built with (Context, IAttributeSet).</summary>
	sealed class AttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
	{
		readonly XElement element;

		/// <summary>
		/// IAttributeSet has no members in this stub, so a view built with one gets none of the
		/// values Android's AttributeSet would give it.
		/// </summary>
		public AttributeSet(XElement element)
		{
			this.element = element;
		}

		internal XElement Element => element;
	}
}

namespace Android.Util
{
	/// <summary>The attributes of a layout element, as views built from a layout receive them.</summary>
	public interface IAttributeSet : Android.Runtime.IJavaObject
	{
	}
}
