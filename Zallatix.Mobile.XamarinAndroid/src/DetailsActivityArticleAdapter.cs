/*
 * Feeds a list view with the articles held by a DetailsActivity, inflating one row layout per
 * article and reusing recycled rows. Count, the indexer and GetView all read the activity's
 * ArticleList at call time, so the adapter keeps no copy and reflects whatever that list holds
 * when the view asks.
 */
using System;
using Android.Widget;
using Android.Views;
using Android.App;
using Zallatix.Mobile.Core;
using Android.Graphics.Drawables;
using Android.Graphics;
using Squareup.Picasso;


namespace Zallatix.Mobile.XamarinAndroid
{
	
	class DetailsActivityArticleAdapter : BaseAdapter<object>
	{
		private static readonly Bitmap imageBitmapNotFeatured;
		private static readonly Bitmap imageBitmapError;
		private static readonly BitmapDrawable drawableNotFeatured;
		private static readonly BitmapDrawable drawableError;
		private DetailsActivity activity;
		private static readonly Picasso picasso;

		/// <summary>
		/// Runs once per process, so the two 1×1 solid-colour drawables and the Picasso instance
		/// are shared by every adapter.
		/// </summary>
		static DetailsActivityArticleAdapter() {
			imageBitmapNotFeatured = Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
			imageBitmapError = Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
			picasso = Picasso.With(Android.App.Application.Context);
			Canvas canvasNotFeatured = new Canvas(imageBitmapNotFeatured);
			Canvas canvasError = new Canvas(imageBitmapError);
			canvasNotFeatured.DrawARGB(255, 200, 200, 200);
			canvasError.DrawARGB(255, 174, 190, 90);
			drawableNotFeatured = new BitmapDrawable(imageBitmapNotFeatured);
			drawableError = new BitmapDrawable(imageBitmapError);
		}
		/// <summary>
		/// The argument must be a DetailsActivity; the cast throws InvalidCastException for any
		/// other activity.
		/// </summary>
		public DetailsActivityArticleAdapter(Activity a) {
			this.activity = (DetailsActivity)a;
		}

		/// <summary>
		/// The id is the position itself, so ids shift whenever ArticleList changes order or size.
		/// </summary>
		public override long GetItemId(int position) {
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			if (this.activity.ArticleList.Count > position) {
				ArticleNoFeaturedViewHolder holder = null;
				View view = convertView;
				Article item = this.activity.ArticleList[position];
				// A new row stores its holder in Tag so that a later recycled row can skip
				// inflation and just rebind.
				if (convertView == null) {
					view = (activity).LayoutInflater.Inflate(Resource.Layout.item_ArticleNoFeatured, parent, false);
					holder = new ArticleNoFeaturedViewHolder();
					holder.Initialize(view);
					holder.BindData(item);
					view.Tag = holder;
				} else {
					holder = (ArticleNoFeaturedViewHolder) view.Tag;
					holder.BindData(item);
				}
				return view;
			}
			return null;
		}

		public override int Count {
			get {
				return this.activity.ArticleList.Count;
			}
		}

		public override Object this[int position] {
			get {
				return this.activity.ArticleList[position];
			}
		}
	}
}
