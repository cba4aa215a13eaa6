/*
 * Holds the views of a featured article row, found once by Initialize and then refilled by
 * BindData for each article shown in the row.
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
	/// Views of a featured article row, which shows the large cover instead of the thumb.
	/// </summary>
	public class ArticleFeaturedViewHolder : Java.Lang.Object
	{
		/// <summary>
		/// Shows the article's large Cover image rather than its thumb.
		/// </summary>
		public ImageView cover;
		public TextView title;
		public TextView author;
		public TextView date;

		public void Initialize (View view)
		{
			this.cover = view.FindViewById<ImageView> (Resource.Id.imgCoverFeaturedArticle);
			this.title = view.FindViewById<TextView> (Resource.Id.txtTitleFeaturedArticle);
			this.author = view.FindViewById<TextView> (Resource.Id.txtAuthorFeaturedArticle);
			this.date = view.FindViewById<TextView> (Resource.Id.txtDateFeaturedArticle);

			// The fonts are set once here because they do not change between articles.
			this.title.Typeface = ApplicationFonts.robotoMedium;
			this.author.Typeface = ApplicationFonts.robotoLight;
			this.date.Typeface = ApplicationFonts.robotoLight;
		}

		public void BindData (Article article)
		{
			this.title.Text = article.Title;
			this.author.Text = article.Author != null ? article.Author.Name : string.Empty;
			this.date.Text = article.RelativeTime;

			// With no cover the image view is left untouched, so a recycled row keeps the image it
			// showed before.
			if (!string.IsNullOrEmpty (article.Cover)) {
				// Uses the application context, so the holder needs no reference to an activity.
				Picasso.With (Application.Context).Load (article.Cover).Into (this.cover);
			}
		}
	}
}
