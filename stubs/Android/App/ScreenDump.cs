// Stand-in for the device's screen: the top activity as a text tree (nothing is drawn).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Views;

namespace Android.App
{
	/// <summary>
	/// Title line, options menu, then one line per visible view: type, @id, its facts (text, image, rows), the state
	/// if not visible; list rows are children; then the shown dialog and the log lines not shown yet.
	/// </summary>
	sealed class ScreenDump
	{
		readonly Device device;

		public ScreenDump(Device device)
		{
			this.device = device;
		}

		public static string Shorten(string text)
		{
			text = text.Replace("\r", "").Replace("\n", "\\n");
			return text.Length > 100 ? text.Substring(0, 97) + "..." : text;
		}

		/// <summary>The views a user can see: no gone or invisible ones, nothing in a closed drawer.</summary>
		public static IEnumerable<View> VisibleViews(View root)
		{
			if (root.Visibility != ViewStates.Visible)
				yield break;
			yield return root;
			foreach (var child in root.DumpChildren()) {
				if (root is Android.Support.V4.Widget.DrawerLayout drawer && drawer.IsClosedDrawer(child.Value))
					continue;
				foreach (var view in VisibleViews(child.Value))
					yield return view;
			}
		}

		public string Write(IEnumerable<string> newLog)
		{
			var text = new StringBuilder();
			var top = device.TopActivity;
			if (top == null) {
				text.AppendLine("(no activity)");
			} else {
				top.BuildOptionsMenuIfDirty();
				text.Append(top.GetType().Name).Append(": \"").Append(top.Title).Append('"');
				if (top.ThemeResId != 0)
					text.Append(" theme=").Append(device.AppResources.ValueNameOf(top.ThemeResId));
				if (device.Orientation == Android.Content.Res.Orientation.Landscape)
					text.Append(" landscape");
				if (top.ActionBar.HomeAsUp)
					text.Append(" [home]");
				if (top.ActionBar.Icon != null)
					text.Append(" icon=").Append(top.ActionBar.Icon);
				text.AppendLine();
				var items = top.OptionsMenu == null ? new List<MenuItem>() : top.OptionsMenu.Items.Where(i => i.IsVisible).ToList();
				if (items.Count > 0)
					text.Append("menu: ").AppendLine(string.Join(", ", items.Select(i => IdName(i.ItemId) + (i.TitleFormatted == null ? "" : " \"" + i.TitleFormatted + "\""))));
				foreach (var child in top.ContentRoot.DumpChildren())
					WriteView(text, child.Value, child.Key, 0);
			}
			var dialog = device.ShownDialog;
			if (dialog != null)
				text.Append("dialog: ").AppendLine(dialog.Describe());
			foreach (var line in newLog)
				text.Append("log: ").AppendLine(line);
			return text.ToString().TrimEnd('\n');
		}

		string IdName(int id)
		{
			return AndroidIds.NameOf(id) ?? device.AppResources.NameOf(id) ?? ("#" + id);
		}

		void WriteView(StringBuilder text, View view, string prefix, int depth)
		{
			var line = new StringBuilder();
			line.Append(' ', depth * 2).Append(prefix).Append(view.DumpName);
			if (view.Id != View.NoId)
				line.Append(" @").Append(IdName(view.Id));
			view.DumpDetails(line);
			if (view.Visibility != ViewStates.Visible) {
				line.Append(view.Visibility == ViewStates.Gone ? " [gone]" : " [invisible]");
				text.AppendLine(line.ToString());
				return;
			}
			var drawer = view.Parent as Android.Support.V4.Widget.DrawerLayout;
			if (drawer != null && drawer.IsClosedDrawer(view)) {
				line.Append(" [closed drawer]");
				text.AppendLine(line.ToString());
				return;
			}
			text.AppendLine(line.ToString());
			foreach (var child in view.DumpChildren())
				WriteView(text, child.Value, child.Key, depth + 1);
		}
	}
}
