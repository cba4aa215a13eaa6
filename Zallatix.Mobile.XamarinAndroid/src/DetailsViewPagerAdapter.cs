using System;

using Android.Support.V4.App;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// One page per article of DetailsActivity.ArticleList, read each time the pager asks, so a
	/// list reloaded by the activity shows after NotifyDataSetChanged.
	/// </summary>
	public class DetailsViewPagerAdapter : FragmentStatePagerAdapter
	{
		private DetailsActivity activity;

		public DetailsViewPagerAdapter (Android.Support.V4.App.FragmentManager fragmentManager, DetailsActivity activity)
			: base (fragmentManager)
		{
			this.activity = activity;
		}

		public override int Count {
			get {
				return this.activity.ArticleList.Count;
			}
		}

		public override Android.Support.V4.App.Fragment GetItem (int position)
		{
			return ArticleDetailFragment.NewInstance (position);
		}

		/// <summary>
		/// Every page is built again on a change, so a page never shows the article that was at
		/// its position before.
		/// </summary>
		public override int GetItemPosition (Java.Lang.Object objectValue)
		{
			return PositionNone;
		}
	}
}
