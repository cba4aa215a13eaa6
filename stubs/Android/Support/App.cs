// Replacement of the support library v4 (Android.Support.V4.App): FragmentActivity, the state pager adapter, up navigation and the drawer toggle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;

namespace Android.Support.V4.App
{
	public class FragmentActivity : Activity
	{
		const string FragmentsKey = "android:support:fragments";

		FragmentManager supportFragmentManager;

		public FragmentActivity()
		{
		}

		protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public FragmentManager SupportFragmentManager {
			get {
				if (supportFragmentManager == null)
					supportFragmentManager = new FragmentManager(HostFor("support"));
				return supportFragmentManager;
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportFragmentManager.Host.Restore(savedInstanceState, FragmentsKey);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			SupportFragmentManager.Host.Save(outState, FragmentsKey);
		}
	}

	/// <summary>
	/// Pages are fragments: the pager asks GetItem for the page it shows and adds it to the activity's fragment
	/// manager inside the pager; a page whose GetItemPosition answers PositionNone is made again.
	/// </summary>
	public abstract class FragmentStatePagerAdapter : PagerAdapter
	{
		readonly FragmentManager manager;

		protected FragmentStatePagerAdapter(FragmentManager fm)
		{
			manager = fm;
		}

		public abstract Fragment GetItem(int position);

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			var fragment = GetItem(position);
			manager.Host.AddNow(fragment, container, container.Id, null, false);
			return fragment;
		}

		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object item)
		{
			manager.Host.RemoveNow((IHostedFragment)item);
		}
	}

	/// <summary>Up navigation to the activity named by the android.support.PARENT_ACTIVITY metadata.</summary>
	public static class NavUtils
	{
		public static Intent GetParentActivityIntent(Activity sourceActivity)
		{
			return TaskStackBuilder.ParentIntent(sourceActivity.GetType());
		}

		/// <summary>The stand-in device runs one task, so the parent is always in it.</summary>
		public static bool ShouldUpRecreateTask(Activity sourceActivity, Intent targetIntent)
		{
			return false;
		}

		/// <summary>Goes back to the parent in the stack (clearing what is above it), or starts it.</summary>
		public static void NavigateUpTo(Activity sourceActivity, Intent upIntent)
		{
			if (upIntent == null)
				throw new Java.Lang.IllegalArgumentException("No parent activity for " + sourceActivity.GetType().Name);
			var intent = new Intent(upIntent);
			intent.AddFlags(ActivityFlags.ClearTop);
			sourceActivity.StartActivity(intent);
			sourceActivity.Finish();
		}
	}

	/// <summary>Opens and closes the drawer from the action bar's home button.</summary>
	public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
	{
		readonly Activity activity;
		readonly DrawerLayout drawerLayout;

		public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
		{
			this.activity = activity;
			this.drawerLayout = drawerLayout ?? throw new ArgumentNullException(nameof(drawerLayout));
			activity.Resources.GetDrawable(drawerImageRes);
			activity.Resources.GetString(openDrawerContentDescRes);
			activity.Resources.GetString(closeDrawerContentDescRes);
			DrawerIndicatorEnabled = true;
		}

		public bool DrawerIndicatorEnabled { get; set; }

		public void SyncState()
		{
		}

		public bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item == null || item.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled)
				return false;
			var drawer = drawerLayout.DrawerView;
			if (drawer == null)
				return false;
			if (drawerLayout.IsDrawerOpen(drawer))
				drawerLayout.CloseDrawer(drawer);
			else
				drawerLayout.OpenDrawer(drawer);
			return true;
		}

		public virtual void OnDrawerOpened(Android.Views.View drawerView)
		{
		}

		public virtual void OnDrawerClosed(Android.Views.View drawerView)
		{
		}

		public virtual void OnDrawerSlide(Android.Views.View drawerView, float slideOffset)
		{
		}

		public virtual void OnDrawerStateChanged(int newState)
		{
		}
	}
}

namespace Android.Support.V4.Content
{
	/// <summary>The namespace the app imports; it calls none of its members.</summary>
	public static class ContextCompat
	{
	}
}
