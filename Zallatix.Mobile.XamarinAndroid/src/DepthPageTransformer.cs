using System;

using Android.Support.V4.View;
using Android.Views;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class DepthPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
	{		
		private static readonly float MIN_SCALE = 0.75f;
		/// <summary>
		/// The page on the left slides normally; the page on the right stays in place, shrinking
		/// and fading as if underneath.
		/// </summary>
		public void TransformPage (View view, float position)
		{
			int pageWidth = view.Width;

			if (position < -1) { // [-Infinity,-1)
				// This page is way off-screen to the left.
				view.Alpha = 0;

			} else if (position <= 0) { // [-1,0]
				// Use the default slide transition when moving to the left page
				view.Alpha = 1;
				// Resets values a page may keep from its earlier time on the right, since views
				// are reused.
				view.TranslationX = 0;
				view.ScaleX = 1;
				view.ScaleY = 1;

			} else if (position <= 1) { // (0,1]
				// Fade the page out.
				view.Alpha = 1 - position;

				// Counteract the default slide transition
				view.TranslationX = pageWidth * -position;

				// Scale the page down (between MIN_SCALE and 1)
				float scaleFactor = MIN_SCALE + (1 - MIN_SCALE) * (1 - Math.Abs(position));
				// At position 0.5 the scale is 0.875 and the alpha is 0.5.
				view.ScaleX = scaleFactor;
				view.ScaleY = scaleFactor;
			} else { // (1,+Infinity]
				// This page is way off-screen to the right.
				view.Alpha = 0;
			}		
		}


	}
}
