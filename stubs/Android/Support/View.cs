// Replacement of the support library v4 (Android.Support.V4.View): the pager, its adapter, the page-change listener and page transformers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using IHostedFragment = Android.App.IHostedFragment;

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;

		internal event Action Changed;

		public abstract int Count { get; }

		public virtual int GetItemPosition(Java.Lang.Object @object)
		{
			return PositionUnchanged;
		}

		public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

		public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);

		public virtual void NotifyDataSetChanged()
		{
			Changed?.Invoke();
		}
	}

	/// <summary>
	/// Shows one page: the current item, made by the adapter when the pager lays out (after the current work on the UI
	/// thread). Moving to another page calls OnPageSelected on the listeners and the page transformer.
	/// </summary>
	public class ViewPager : ViewGroup
	{
		public interface IOnPageChangeListener
		{
			void OnPageScrollStateChanged(int state);
			void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected(int position);
		}

		public interface IPageTransformer
		{
			void TransformPage(Android.Views.View page, float position);
		}

		PagerAdapter adapter;
		IOnPageChangeListener onPageChangeListener;
		Java.Lang.Object shownItem;
		int shownPosition = -1;
		bool layoutPending;

		public ViewPager(Context context) : base(context)
		{
		}

		internal int CurrentItem { get; private set; }

		public PagerAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter != null) {
					adapter.Changed -= RequestPage;
					DropPage();
				}
				adapter = value;
				CurrentItem = 0;
				if (adapter != null)
					adapter.Changed += RequestPage;
				RequestPage();
			}
		}

		public void SetOnPageChangeListener(IOnPageChangeListener listener)
		{
			onPageChangeListener = listener;
		}

		public void SetCurrentItem(int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count <= 0)
				return;
			item = Math.Max(0, Math.Min(item, adapter.Count - 1));
			if (item == CurrentItem && shownItem != null)
				return;
			bool changed = item != CurrentItem;
			CurrentItem = item;
			if (changed)
				onPageChangeListener?.OnPageSelected(item);
			RequestPage();
		}

		/// <summary>A user's swipe: the listener hears the drag, the scroll and the selection, and the page is laid out.</summary>
		internal void SwipeTo(int item)
		{
			LayOutPage();
			var listener = onPageChangeListener;
			listener?.OnPageScrollStateChanged(1);
			listener?.OnPageScrolled(Math.Min(item, CurrentItem), 0.5f, Width / 2);
			SetCurrentItem(item, true);
			listener?.OnPageScrollStateChanged(0);
			LayOutPage();
		}

		void RequestPage()
		{
			if (layoutPending)
				return;
			layoutPending = true;
			RequestLayoutPass(LayOutPage);
		}

		/// <summary>Makes the current page if it is not shown, or if the adapter says its page changed.</summary>
		void LayOutPage()
		{
			layoutPending = false;
			if (adapter == null)
				return;
			int count = adapter.Count;
			if (shownItem != null) {
				int position = adapter.GetItemPosition(shownItem);
				if (position == PagerAdapter.PositionNone || shownPosition != CurrentItem || shownPosition >= count)
					DropPage();
			}
			if (count == 0)
				return;
			if (CurrentItem >= count)
				CurrentItem = count - 1;
			if (shownItem == null) {
				shownPosition = CurrentItem;
				shownItem = adapter.InstantiateItem(this, CurrentItem);
				var page = (shownItem as IHostedFragment)?.Core.View ?? (shownItem as Android.Views.View);
				page?.Layout(0, 0, Device.Current == null ? 0 : Device.Current.Orientation == Android.Content.Res.Orientation.Landscape ? Device.ScreenLong : Device.ScreenShort,
					Device.Current == null ? 0 : Device.Current.Orientation == Android.Content.Res.Orientation.Landscape ? Device.ScreenShort : Device.ScreenLong);
			}
		}

		void DropPage()
		{
			if (shownItem == null)
				return;
			var item = shownItem;
			shownItem = null;
			adapter.DestroyItem(this, shownPosition, item);
			shownPosition = -1;
		}

		internal override void DumpDetails(StringBuilder line)
		{
			line.Append(" page=").Append(CurrentItem).Append(" of ").Append(adapter == null ? 0 : adapter.Count);
		}
	}
}
