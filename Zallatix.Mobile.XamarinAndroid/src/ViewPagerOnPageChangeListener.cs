/*
 * Forwards ViewPager page selection to a DetailsActivity. The new index is stored in Position
 * before the activity moves its page, updates its list item and marks ArticleList[position] as
 * read. Scroll callbacks do nothing.
 */
using System;

using Android.Support.V4.View;
using Android.App;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class ViewPagerOnPageChangeListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
	{
		DetailsActivity activity;

		public ViewPagerOnPageChangeListener (Activity activity)
		{		
			// Throws InvalidCastException for any activity that is not a DetailsActivity.
			this.activity = (DetailsActivity) activity;
		}

		#region IOnPageChangeListener implementation

		public void OnPageSelected (int position)
		{
			activity.Position = position;
			activity.NextPage (position);
			activity.ListViewChangeItem (position);		
			activity.MarkArticleAsRead (activity.ArticleList [position]);
		}
		#endregion

		#region IOnPageChangeListener implementation

		public void OnPageScrollStateChanged (int p0)
		{
		}

		#endregion

		#region IOnPageChangeListener implementation

		public void OnPageScrolled (int p0, float p1, int p2)
		{
		}

		#endregion	
	}
}
