/*
 * Fades ViewPager pages by distance from centre, with alpha = ||position| - 1|, so 0 gives 1, ±0.5
 * gives 0.5 and ±1 gives 0.
 */
using System;

using Android.Support.V4.View;
using Android.Views;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class AlphaPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
	{		
		#region IPageTransformer implementation

		public void TransformPage (View view, float position)
		{
			float alpha = Math.Abs (Math.Abs (position) - 1);
			view.Alpha = alpha;
		}

		#endregion

	}
}
