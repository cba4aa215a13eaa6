/*
 * Supplies section names to the navigation drawer list and highlights the current section.
 * SetCurrentSection stores the name and calls NotifyDataSetChanged, which makes the list redraw
 * its rows through GetView. Rows match by string equality, so nothing is highlighted while the
 * current section is null or absent from the list. Item ids equal positions.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Views;

using Zallatix.Mobile.Core;
using static Zallatix.Mobile.Core.CoreSettings;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class NavigationDrawerSelectorAdapter : BaseAdapter {

		Activity activity;
		List<string> navigationDrawerItems;
		string currentSection;

		public NavigationDrawerSelectorAdapter(Activity a, List<string> list)
		{
			this.activity = a;
			this.navigationDrawerItems = list;
		}

		public void SetCurrentSection(string section)
		{
			this.currentSection = section;
			NotifyDataSetChanged();
		}

		public override long GetItemId (int position)
		{
			return position;
		}   

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			string currentItem = navigationDrawerItems [position];

			// A new row is inflated on every call, so color set on an earlier row never carries
			// into the non-highlighted branch.
			View v = activity.LayoutInflater.Inflate (Resource.Layout.item_navigation_drawer, parent, false);
			LinearLayout verticalLinearLayout = v.FindViewById<LinearLayout> (Resource.Id.navigation_drawer_item);
			TextView titleTextView = v.FindViewById<TextView> (Resource.Id.navigation_drawer_text);
			LinearLayout horizontalSeparator = v.FindViewById<LinearLayout> (Resource.Id.navigation_drawer_separator);

			if (currentItem.Equals (this.currentSection)) {
				titleTextView.Typeface = ApplicationFonts.robotoMedium;
				titleTextView.SetTextColor (Color.ParseColor (activity.GetString(Resource.Color.app_primary_color)));
			} else {
				titleTextView.Typeface = ApplicationFonts.robotoRegular;
			}
			titleTextView.Text = currentItem;

			// Only the "Ajustes" row shows the separator; other rows keep the layout's default
			// visibility.
			if(currentItem.Equals ("Ajustes")){
				horizontalSeparator.Visibility = ViewStates.Visible;
			}
				
			// These three rows get a background chosen from the stored theme (background_dark for
			// the light theme, background_light otherwise); other rows keep the layout background.
			if (currentItem.Equals("Ajustes") || currentItem.Equals("Acerca de") || currentItem.Equals("Debug info")) {
				int currentTheme = SettingsProvider.GetValue ("Android.Theme", Resource.Style.Theme_Zallatix_Light);

				if (currentTheme == Resource.Style.Theme_Zallatix_Light) {
					verticalLinearLayout.SetBackgroundResource (Resource.Color.background_dark);
				} else {
					verticalLinearLayout.SetBackgroundResource (Resource.Color.background_light);
				}
			}
				
			return v;													
		}

		public override int Count {
			get {
				return navigationDrawerItems.Count;
			} 
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// The string becomes a Java object through Java.Lang.Object's string conversion.
			return (Java.Lang.Object) navigationDrawerItems [position];
		}
	}
}
