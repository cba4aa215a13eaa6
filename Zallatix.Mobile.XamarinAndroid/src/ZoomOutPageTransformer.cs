/*
 * Shrinks and fades pages within one page width of centre and hides pages farther away.
 */
using System;
using System.Linq;

using Android.Support.V4.View;
using Android.Views;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class ZoomOutPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
	{		
		private static readonly float MIN_SCALE = 0.85f;
		private static readonly float MIN_ALPHA = 0.5f;

		#region IPageTransformer implementation

		public void TransformPage (View view, float position)
		{
			int pageWidth = view.Width;
			int pageHeight = view.Height;

			if (position < -1)
			{ // [-Infinity,-1)
				view.Alpha = 0;
			}
			else if (position <= 1)
			{ // [-1,1]

				// Modify the default slide transition to shrink the page as well
				float scaleFactor = Math.Max(MIN_SCALE, 1 - Math.Abs(position));
				float vertMargin = pageHeight * (1 - scaleFactor) / 2;
				float horzMargin = pageWidth * (1 - scaleFactor) / 2;

				// The offset pulls the shrunken page toward centre. For example, width 1000,
				// height 2000 and scale 0.9 give horzMargin 50 and vertMargin 100, so TranslationX
				// is -50 + 50 = 0 on the right side.
				if (position < 0)
				{
					view.TranslationX = (horzMargin - vertMargin / 2);
				}
				else
				{
					view.TranslationX = (-horzMargin + vertMargin / 2);
				}

				// Scale the page down (between MIN_SCALE and 1)
				view.ScaleX = scaleFactor;
				view.ScaleY = scaleFactor;

				// Maps scale 0.85–1 linearly onto alpha 0.5–1. For example, position 0.1 gives
				// scale 0.9 and alpha 0.5 + (0.05 / 0.15) × 0.5 ≈ 0.67, and position 0.5 gives
				// scale 0.85 and alpha 0.5.
				view.Alpha = MIN_ALPHA + 
					(scaleFactor - MIN_SCALE) /  (1 - MIN_SCALE) * (1 - MIN_ALPHA);
			}
			else
			{
				view.Alpha = 0;
			}
		}

		#endregion

	}
}
