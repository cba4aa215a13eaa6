/*
 * Shows one article as a page of the details pager, taking it by index from the hosting
 * DetailsActivity's ArticleList. NewInstance stores the index in the fragment arguments and
 * OnCreate reads it back. OnCreateView finds the views and then calls BindArticle, which fills the
 * header and either shows content the article already has or asks ArticlesProvider for it.
 * OnDetailsLoaded hands that result to the UI thread. ShowContent wraps the HTML in a page scaled
 * by the stored font size. The save and share menu actions work only once a bind has set the
 * article.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using Squareup.Picasso;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Providers;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// One page of the details pager: the article at its "position" in DetailsActivity.ArticleList,
	/// with its content in a web view and the save and share actions.
	/// </summary>
	public class ArticleDetailFragment : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// Index into DetailsActivity.ArticleList, read back from the arguments in OnCreate.
		/// </summary>
		private int position;
		/// <summary>
		/// Stays null until BindArticle finds the position in the list; the menu methods check it
		/// before acting.
		/// </summary>
		private Article article;

		private ImageView coverImageView;
		private TextView titleTextView;
		private TextView authorTextView;
		private TextView dateTextView;
		private WebView contentWebView;

		/// <summary>
		/// The index travels in the Arguments bundle rather than a constructor parameter, because
		/// the platform rebuilds fragments through the parameterless constructor and restores their
		/// arguments.
		/// </summary>
		public static ArticleDetailFragment NewInstance (int position)
		{
			var fragment = new ArticleDetailFragment ();
			var bundle = new Bundle ();
			bundle.PutInt ("position", position);
			fragment.Arguments = bundle;
			return fragment;
		}

		private DetailsActivity DetailsActivity {
			get {
				return this.Activity as DetailsActivity;
			}
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// Without this flag the platform never calls OnCreateOptionsMenu for this fragment.
			this.HasOptionsMenu = true;
			this.position = this.Arguments.GetInt ("position");
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the pager adds the returned view to the container
			// itself.
			View view = inflater.Inflate (Resource.Layout.fragment_detail_layout, container, false);

			this.coverImageView = view.FindViewById<ImageView> (Resource.Id.coverImageView);
			this.titleTextView = view.FindViewById<TextView> (Resource.Id.titleTextView);
			this.authorTextView = view.FindViewById<TextView> (Resource.Id.authorTextView);
			this.dateTextView = view.FindViewById<TextView> (Resource.Id.timestampTextView);
			this.contentWebView = view.FindViewById<WebView> (Resource.Id.webViewDetail);

			this.titleTextView.Typeface = ApplicationFonts.robotoMedium;
			this.authorTextView.Typeface = ApplicationFonts.robotoLight;
			this.dateTextView.Typeface = ApplicationFonts.robotoLight;

			// Must come after the lookups above, since BindArticle writes into those views.
			this.BindArticle ();

			return view;
		}

		/// <summary>
		/// An article from a list comes without its content, which is then loaded by id.
		/// </summary>
		private void BindArticle ()
		{
			DetailsActivity activity = this.DetailsActivity;
			// A position past the end, such as 5 in a list of 5 after a reload, leaves the page
			// empty and article null, so the menu does nothing.
			if (activity == null || this.position >= activity.ArticleList.Count) {
				return;
			}

			this.article = activity.ArticleList [this.position];

			this.titleTextView.Text = this.article.Title;
			this.authorTextView.Text = this.article.Author != null ? this.article.Author.Name : string.Empty;
			this.dateTextView.Text = this.article.RelativeTime;

			if (!string.IsNullOrEmpty (this.article.Cover)) {
				Picasso.With (activity).Load (this.article.Cover).Into (this.coverImageView);
			}

			if (this.article.Content != null) {
				this.ShowContent (this.article.Content);
			} else {
				var articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
				// A list article without content is fetched by its id; the answer arrives in
				// OnDetailsLoaded.
				articlesProvider.GetArticleDetailsById (this.article.ArticleId, this.OnDetailsLoaded);
			}
		}

		private void OnDetailsLoaded (Article details, bool continuesLoading)
		{
			Activity activity = this.Activity;
			// Only the final call, with continuesLoading false, is acted on; a fragment no longer
			// attached to an activity ignores it.
			if (continuesLoading || activity == null) {
				return;
			}

			activity.RunOnUiThread (() => {
				if (details != null && details.Content != null) {
					// Storing the content on the shared list object lets a rebuilt page show it
					// without another request.
					this.article.Content = details.Content;
					this.ShowContent (details.Content);
				} else {
					// Missing details or content show the network error message as the page body.
					this.ShowContent ("<p>" + this.GetString (Resource.String.fragment_article_details_network_error) + "</p>");
				}
			});
		}

		/// <summary>
		/// The size stored under "pref_key_article_details_font_size" ("0", "1" or "2") scales the
		/// text of the page.
		/// </summary>
		private void ShowContent (string content)
		{
			string fontSize = CoreSettings.SettingsProvider.GetValue ("pref_key_article_details_font_size", "0");
			int percent = 100;
			// "1" gives 125%, "2" gives 150%, and "0" or any other value keeps 100%.
			switch (fontSize) {
			case "1":
				percent = 125;
				break;
			case "2":
				percent = 150;
				break;
			}

			string html = "<html><head><meta charset=\"utf-8\"/><style>body { font-size: " + percent + "%; }</style></head><body>"
				+ content + "</body></html>";
			// The HTML is passed with utf-8 so non-ASCII article text shows as written.
			this.contentWebView.LoadDataWithBaseURL (null, html, "text/html", "utf-8", null);
		}

		#region Menu
		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate (Resource.Menu.fragment_ArticleDetailFragment, menu);

			if (this.article != null && this.article.IsSaved) {
				// The menu is built after the bind, so a saved article offers removal instead of
				// saving.
				menu.FindItem (Resource.Id.action_save).SetTitle ("Quitar de guardados");
			}

			base.OnCreateOptionsMenu (menu, inflater);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Before an article is bound, every item falls through to the base handling.
			if (this.article == null) {
				return base.OnOptionsItemSelected (item);
			}

			switch (item.ItemId) {
			case Resource.Id.action_save:
				this.SaveArticle ();
				return true;
			case Resource.Id.action_share:
				this.ShareArticle ();
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}

		/// <summary>
		/// Switches the saved state in the cache and in the activity's lists.
		/// </summary>
		private void SaveArticle ()
		{
			// Saving toggles the state: a saved article is unsaved and the reverse.
			bool isSaved = !this.article.IsSaved;

			var articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
			articlesProvider.SaveArticle (this.article.ArticleId, isSaved);

			this.article.IsSaved = isSaved;
			// The activity gets the position and new state so it can update its own lists.
			this.DetailsActivity.OnActionSaveClick (this.position, isSaved);

			Toast.MakeText (this.Activity, isSaved ? "Guardado" : "Eliminado de guardados", ToastLength.Short).Show ();
			ZallatixApplication.SendEvent ("SaveArticle", this.article.Permalink, isSaved ? "True" : "False");
		}

		private void ShareArticle ()
		{
			// A plain-text send intent holding the title and permalink, offered through a chooser.
			var intent = new Intent (Intent.ActionSend);
			intent.SetType ("text/plain");
			intent.PutExtra (Intent.ExtraSubject, this.article.Title);
			intent.PutExtra (Intent.ExtraText, this.article.Title + " " + this.article.Permalink);

			ZallatixApplication.SendEvent ("ShareArticle", this.article.Permalink, ZallatixApplication.VersionName);
			this.StartActivity (Intent.CreateChooser (intent, this.GetString (Resource.String.action_share_title)));
		}
		#endregion
	}
}
