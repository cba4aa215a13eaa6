using System;

using Android.App;
using Android.Views;
using Android.Widget;

using Squareup.Picasso;

using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Views of an article row without a featured cover, kept in the row's Tag so a recycled row
	/// only binds new data.
	/// </summary>
	public class ArticleNoFeaturedViewHolder : Java.Lang.Object
	{
		public ImageView cover;
		public TextView title;
		public TextView author;
		public TextView date;

		public void Initialize (View view)
		{
			this.cover = view.FindViewById<ImageView> (Resource.Id.imgCoverNotFeaturedArticle);
			this.title = view.FindViewById<TextView> (Resource.Id.txtTitleNotFeaturedArticle);
			this.author = view.FindViewById<TextView> (Resource.Id.txtAuthorNotFeaturedArticle);
			this.date = view.FindViewById<TextView> (Resource.Id.txtDateNotFeaturedArticle);

			this.title.Typeface = ApplicationFonts.robotoRegular;
			this.author.Typeface = ApplicationFonts.robotoLight;
			this.date.Typeface = ApplicationFonts.robotoLight;
		}

		public void BindData (Article article)
		{
			this.title.Text = article.Title;
			this.author.Text = article.Author != null ? article.Author.Name : string.Empty;
			this.date.Text = article.RelativeTime;

			// An empty address is not handed to the loader, which refuses it.
			if (!string.IsNullOrEmpty (article.Thumb)) {
				Picasso.With (Application.Context).Load (article.Thumb).Into (this.cover);
			}
		}
	}
}
