/*
 * Holds the views of a video row, found once by Initialize, and BindData fills them with a video's
 * title, relative date and thumb.
 */
using System;

using Android.App;
using Android.Views;
using Android.Widget;

using Squareup.Picasso;

using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Views of a video row: its thumb, title and relative date.
	/// </summary>
	public class VideoViewHolder : Java.Lang.Object
	{
		public ImageView cover;
		public TextView title;
		public TextView date;

		public void Initialize (View view)
		{
			this.cover = view.FindViewById<ImageView> (Resource.Id.imgCoverVideo);
			this.title = view.FindViewById<TextView> (Resource.Id.txtTitleVideo);
			this.date = view.FindViewById<TextView> (Resource.Id.txtDateVideo);

			this.title.Typeface = ApplicationFonts.robotoRegular;
			this.date.Typeface = ApplicationFonts.robotoLight;
		}

		public void BindData (Video video)
		{
			this.title.Text = video.Title;
			this.date.Text = video.RelativeTime;

			// An empty thumb is not loaded, so a recycled row keeps its previous image.
			if (!string.IsNullOrEmpty (video.Thumb)) {
				Picasso.With (Application.Context).Load (video.Thumb).Into (this.cover);
			}
		}
	}
}
