// Stand-in for Mono.Android (Android.Views menus): options menus read from the app's Resources/menu files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Views
{
	public interface IMenuItem
	{
		int ItemId { get; }
		View ActionView { get; }
		IMenuItem SetVisible(bool visible);
		IMenuItem SetTitle(string title);
	}

	public interface IMenu
	{
		IMenuItem FindItem(int id);
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem(int id, string title)
		{
			ItemId = id;
			TitleFormatted = title;
			IsVisible = true;
		}

		public int ItemId { get; private set; }
		public string TitleFormatted { get; private set; }
		public View ActionView { get; internal set; }
		public bool IsVisible { get; private set; }

		public IMenuItem SetVisible(bool visible)
		{
			IsVisible = visible;
			return this;
		}

		public IMenuItem SetTitle(string title)
		{
			TitleFormatted = title;
			return this;
		}
	}

	sealed class Menu : Java.Lang.Object, IMenu
	{
		readonly List<MenuItem> items = new List<MenuItem>();

		internal IReadOnlyList<MenuItem> Items => items;

		public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);

		internal void Add(MenuItem item) => items.Add(item);
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;

		internal MenuInflater(Context context)
		{
			this.context = context;
		}

		/// <summary>Adds the items of Resources/menu/&lt;name&gt;.xml (groups flattened); an actionViewClass becomes the item's view.</summary>
		public void Inflate(int menuRes, IMenu menu)
		{
			var table = Device.Require().AppResources;
			var root = table.LoadXml(menuRes, "menu");
			// Items inside a group or a submenu all join the top menu here, and a group's
			// attributes such as visible never reach its items, unlike Android.
			foreach (var element in root.Descendants().Where(e => e.Name.LocalName == "item")) {
				string id = Attribute(element, "id");
				string title = Attribute(element, "title");
				var item = new MenuItem(id == null ? 0 : table.ResolveReference(id), title == null ? null : table.ResolveText(title));
				if (Attribute(element, "visible") == "false")
					item.SetVisible(false);
				string actionView = Attribute(element, "actionViewClass");
				if (actionView != null) {
					// Only a SearchView is built; any other class throws here, whereas Android
					// creates the named class by reflection.
					if (actionView == "android.widget.SearchView" || actionView.EndsWith(".SearchView"))
						item.ActionView = new Android.Widget.SearchView(context);
					else
						throw new InflateException("Unknown action view class " + actionView);
				}
				((Menu)menu).Add(item);
			}
		}

		static string Attribute(XElement element, string name)
		{
			var attribute = element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
			return attribute == null ? null : attribute.Value;
		}
	}
}
