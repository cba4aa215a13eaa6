// Replacement of the support library v4 (Android.Support.V4.Widget): the navigation drawer layout and pull-to-refresh.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
	using View = Android.Views.View;

	/// <summary>The first child is the content; a child with layout_gravity start/left/end/right is a drawer, closed at first.</summary>
	public class DrawerLayout : ViewGroup
	{
		public interface IDrawerListener
		{
			void OnDrawerClosed(View drawerView);
			void OnDrawerOpened(View drawerView);
			void OnDrawerSlide(View drawerView, float slideOffset);
			void OnDrawerStateChanged(int newState);
		}

		readonly HashSet<View> open = new HashSet<View>();
		IDrawerListener listener;

		public DrawerLayout(Context context) : base(context)
		{
		}

		internal View DrawerView => Children.FirstOrDefault(IsDrawer);

		bool IsDrawer(View child)
		{
			string gravity;
			return child.Attributes.TryGetValue("layout_gravity", out gravity)
				&& (gravity.Contains("start") || gravity.Contains("left") || gravity.Contains("end") || gravity.Contains("right"));
		}

		public void SetDrawerListener(IDrawerListener listener)
		{
			this.listener = listener;
		}

		/// <summary>
		/// Empty in this stub, so the color is ignored; the support library draws it over the
		/// content while a drawer is open.
		/// </summary>
		public void SetScrimColor(Android.Graphics.Color color)
		{
		}

		public void SetDrawerShadow(int resId, int gravity)
		{
			Android.App.Device.Require().Resources.GetDrawable(resId);
		}

		public bool IsDrawerOpen(View drawer)
		{
			return open.Contains(drawer);
		}

		public void OpenDrawer(View drawerView)
		{
			if (!IsDrawer(drawerView))
				throw new Java.Lang.IllegalArgumentException("View " + drawerView.GetType().Name + " is not a sliding drawer");
			// The listener hears OnDrawerOpened at once, with no OnDrawerSlide or
			// OnDrawerStateChanged calls, unlike the support library, which animates the drawer
			// and reports slide and state first.
			if (open.Add(drawerView))
				listener?.OnDrawerOpened(drawerView);
		}

		public void CloseDrawer(View drawerView)
		{
			if (!IsDrawer(drawerView))
				throw new Java.Lang.IllegalArgumentException("View " + drawerView.GetType().Name + " is not a sliding drawer");
			if (open.Remove(drawerView))
				listener?.OnDrawerClosed(drawerView);
		}

		internal View OpenDrawerView => open.FirstOrDefault();

		internal bool IsClosedDrawer(View child) => IsDrawer(child) && !open.Contains(child);
	}

	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout(Context context) : base(context)
		{
		}

		public bool Refreshing { get; set; }

		public event EventHandler Refresh;

		/// <summary>A user's pull: the spinner shows and the listener is told.</summary>
		internal void PerformPull()
		{
			Refreshing = true;
			Refresh?.Invoke(this, EventArgs.Empty);
		}

		internal override void DumpDetails(StringBuilder line)
		{
			if (Refreshing)
				line.Append(" refreshing");
		}
	}
}
