using System;
using System.Collections.Generic;

using Android.App;
using Android.Views;
using Android.Widget;

using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Shows one section's list from DataHelper: one row kind per entity (alert, separator,
	/// featured article, article, video), each with its view holder kept in the row's Tag.
	/// </summary>
	public class ArticleSelectorAdapter : BaseAdapter<CoreEntity>
	{
		private const int RowAlert = 0;
		private const int RowSeparator = 1;
		private const int RowFeatured = 2;
		private const int RowArticle = 3;
		private const int RowVideo = 4;

		private Activity activity;
		private List<CoreEntity> source;
		private List<CoreEntity> items;

		/// <summary>
		/// The source is the data helper's own list, which its loads change from other threads;
		/// the rows show a copy taken on the UI thread by Refresh.
		/// </summary>
		public ArticleSelectorAdapter (Activity activity, List<CoreEntity> source)
		{
			this.activity = activity;
			this.source = source;
			this.items = source.FindAll (entity => entity != null);
		}

		/// <summary>
		/// Takes a new copy of the source and redraws the rows from it.
		/// </summary>
		public void Refresh ()
		{
			this.items = this.source.FindAll (entity => entity != null);
			this.NotifyDataSetChanged ();
		}

		public override int Count {
			get {
				return this.items.Count;
			}
		}

		public override CoreEntity this [int position] {
			get {
				return this.items [position];
			}
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override int ViewTypeCount {
			get {
				return 5;
			}
		}

		public override int GetItemViewType (int position)
		{
			CoreEntity entity = this.items [position];
			if (entity is Alert) {
				return RowAlert;
			}
			if (entity is Video) {
				return RowVideo;
			}
			if (entity is Article) {
				return ((Article)entity).IsFeatured ? RowFeatured : RowArticle;
			}
			return RowSeparator;
		}

		/// <summary>
		/// A recycled row is reused only when its holder is of the kind this row needs.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			CoreEntity entity = this.items [position];
			View view = convertView;
			Java.Lang.Object tag = view != null ? view.Tag : null;

			switch (this.GetItemViewType (position)) {
			case RowAlert:
				AlertViewHolder alertHolder = tag as AlertViewHolder;
				if (alertHolder == null) {
					view = this.activity.LayoutInflater.Inflate (Resource.Layout.item_Alert, parent, false);
					alertHolder = new AlertViewHolder ();
					alertHolder.Initialize (view);
					view.Tag = alertHolder;
				}
				alertHolder.BindData ((Alert)entity);
				alertHolder.SetBackgroundColor ();
				break;
			case RowFeatured:
				ArticleFeaturedViewHolder featuredHolder = tag as ArticleFeaturedViewHolder;
				if (featuredHolder == null) {
					view = this.activity.LayoutInflater.Inflate (Resource.Layout.item_ArticleFeatured, parent, false);
					featuredHolder = new ArticleFeaturedViewHolder ();
					featuredHolder.Initialize (view);
					view.Tag = featuredHolder;
				}
				featuredHolder.BindData ((Article)entity);
				break;
			case RowArticle:
				ArticleNoFeaturedViewHolder articleHolder = tag as ArticleNoFeaturedViewHolder;
				if (articleHolder == null) {
					view = this.activity.LayoutInflater.Inflate (Resource.Layout.item_ArticleNoFeatured, parent, false);
					articleHolder = new ArticleNoFeaturedViewHolder ();
					articleHolder.Initialize (view);
					view.Tag = articleHolder;
				}
				articleHolder.BindData ((Article)entity);
				break;
			case RowVideo:
				VideoViewHolder videoHolder = tag as VideoViewHolder;
				if (videoHolder == null) {
					view = this.activity.LayoutInflater.Inflate (Resource.Layout.item_Video, parent, false);
					videoHolder = new VideoViewHolder ();
					videoHolder.Initialize (view);
					view.Tag = videoHolder;
				}
				videoHolder.BindData ((Video)entity);
				break;
			default:
				ListSeparatorViewHolder separatorHolder = tag as ListSeparatorViewHolder;
				if (separatorHolder == null) {
					view = this.activity.LayoutInflater.Inflate (Resource.Layout.item_ListSeparator, parent, false);
					separatorHolder = new ListSeparatorViewHolder ();
					separatorHolder.Initialize (view);
					view.Tag = separatorHolder;
				}
				separatorHolder.BindData ((ListSeparator)entity);
				break;
			}

			return view;
		}
	}
}
