/*
 * Abstract base for activities with a sections navigation drawer. A subclass sets its content view
 * and then calls InitiazeNavigationDrawer. That method finds the drawer layout and list, binds a
 * NavigationDrawerSelectorAdapter over ZallatixApplication.DataHelper.Sections, wires the
 * action-bar toggle and attaches the subclass's OnNavigationDrawerItemClick to list clicks.
 * OnPostCreate and OnOptionsItemSelected dereference the toggle, so initialization must run during
 * OnCreate. SetColorNavigationDrawer and SetSectionNavigationDrawer use the properties it sets, so
 * they work only after it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.OS;
using Android.Views;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid.Helpers;
using static Zallatix.Mobile.Core.CoreSettings;
using Zallatix.Mobile.Core.XamarinAndroid.Activities;

namespace Zallatix.Mobile.XamarinAndroid
{
	[Activity (Label="DrawerFragmentActivity")]			
	public abstract class DrawerFragmentActivity : CoreFragmentActivity
	{
		public DrawerLayout NavigationDrawerLayout {
			get;
			protected set;
		}

		public NavigationDrawerSelectorAdapter NavigationDrawerSelectorAdapter {
			get;
			protected set;
		}

		public ActionBarDrawerToggle ActionBarDrawerToggle {
			get;
			protected set;
		}

		public ListView NavigationDrawerList {
			get;
			protected set;
		}

		public List<string> NavigationDrawerSections {
			get;
			protected set;
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}			

		protected void InitiazeNavigationDrawer ()
		{
			this.NavigationDrawerSections = ZallatixApplication.DataHelper.Sections;
			// FindViewById searches the current content view, so this returns null unless the
			// subclass has already set a layout containing these ids.
			NavigationDrawerLayout = FindViewById<DrawerLayout> (Resource.Id.sections_drawer_layout);

			NavigationDrawerList = FindViewById<ListView> (Resource.Id.sections_drawer_list);

			// The two string resources serve as the toggle's open and close descriptions.
			ActionBarDrawerToggle = new ActionBarDrawerToggle (this, 
				NavigationDrawerLayout, 
				Resource.Drawable.ic_navigation_drawer, 
				Resource.String.drawer_open, 
				Resource.String.drawer_close);

			// Registered as the drawer listener, the toggle animates its indicator as the drawer
			// slides.
			NavigationDrawerLayout.SetDrawerListener (this.ActionBarDrawerToggle);
			ActionBar.SetDisplayHomeAsUpEnabled (true); 
			ActionBar.SetHomeButtonEnabled (true);

			this.NavigationDrawerSelectorAdapter = 
				new NavigationDrawerSelectorAdapter (this, NavigationDrawerSections);

			NavigationDrawerList.Adapter = this.NavigationDrawerSelectorAdapter;
			NavigationDrawerList.ItemClick += OnNavigationDrawerItemClick;
		}

		protected abstract void OnNavigationDrawerItemClick (object sender,
			AdapterView.ItemClickEventArgs args);	

		protected void SetColorNavigationDrawer (int currentTheme)
		{
			// The light theme gets the dark list background, a dark scrim and drawer_shadow; any
			// other theme gets the light counterparts and drawer_shadow_dark.
			if (currentTheme == Resource.Style.Theme_Zallatix_Light) {
				NavigationDrawerList.SetBackgroundResource (Resource.Color.background_dark);
				NavigationDrawerLayout.SetScrimColor (Android.Graphics.Color.ParseColor ("#99000000"));
				NavigationDrawerLayout.SetDrawerShadow (Resource.Drawable.drawer_shadow,
					(int) GravityFlags.Start);
			} else {
				NavigationDrawerList.SetBackgroundResource (Resource.Color.background_light);
				NavigationDrawerLayout.SetScrimColor (Android.Graphics.Color.ParseColor ("#4DFFFFFF"));
				NavigationDrawerLayout.SetDrawerShadow (Resource.Drawable.drawer_shadow_dark,
					(int) GravityFlags.Start);
			}		
		}

		protected override void OnPostCreate (Bundle savedInstanceState)
		{
			base.OnPostCreate (savedInstanceState);
			// Syncing after restoration makes the indicator match whether the drawer is open.
			ActionBarDrawerToggle.SyncState ();
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// The toggle claims the home button press, which opens or closes the drawer, before
			// the base class sees it.
			if (ActionBarDrawerToggle.OnOptionsItemSelected (item)) {
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}

		protected void SetSectionNavigationDrawer (string section)
		{
			this.NavigationDrawerSelectorAdapter.SetCurrentSection (section);
		}
	}
}
