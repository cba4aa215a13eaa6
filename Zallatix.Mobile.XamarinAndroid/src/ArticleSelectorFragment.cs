using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid.Helpers;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// The article list of one section, given in the "section" argument. Its rows are the data
	/// helper's list for that section; the events of the data helper redraw it.
	/// </summary>
	public class ArticleSelectorFragment : Android.Support.V4.App.Fragment
	{
		private string section;
		private ListView listView;
		private SwipeRefreshLayout refresher;
		private ArticleSelectorAdapter adapter;

		private bool isLoaded;
		private bool isLoading;
		private bool isEndOfList;

		private MainActivity MainActivity {
			get {
				return this.Activity as MainActivity;
			}
		}

		#region Lifecycle
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			this.HasOptionsMenu = true;
			this.section = this.Arguments.GetString ("section");
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate (Resource.Layout.fragment_selector_layout, container, false);

			this.refresher = view.FindViewById<SwipeRefreshLayout> (Resource.Id.refresher);
			this.listView = view.FindViewById<ListView> (Resource.Id.fragment_article_selector_gridview);

			this.adapter = new ArticleSelectorAdapter (this.Activity, ZallatixApplication.DataHelper.GetListFromSection (this.section));
			this.listView.Adapter = this.adapter;
			this.listView.ItemClick += this.OnItemClick;
			this.listView.ScrollStateChanged += this.OnScrollStateChanged;
			this.refresher.Refresh += this.OnRefresh;

			return view;
		}

		/// <summary>
		/// The events are subscribed before the first load, since the data helper drops the
		/// results of a load that nobody listens to. Later resumes only redraw the list, which
		/// the details screen may have reloaded meanwhile.
		/// </summary>
		public override void OnResume ()
		{
			base.OnResume ();
			this.SubscribeEvents ();

			if (!this.isLoaded) {
				this.isLoaded = true;
				this.isLoading = true;
				this.MainActivity.SetActionBarTitle (true);
				ZallatixApplication.DataHelper.LoadSection (this.section, false);
			} else {
				this.adapter.Refresh ();
				this.MainActivity.SetActionBarTitle (this.isLoading);
			}
		}

		/// <summary>
		/// Another screen subscribes its own handlers while this one is paused.
		/// </summary>
		public override void OnPause ()
		{
			base.OnPause ();
			this.MainActivity.UnsubscribeEvents ();
		}
		#endregion

		#region Menu
		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate (Resource.Menu.fragment_ArticleSelectorFragment, menu);

			menu.FindItem (Resource.Id.action_mark_all_as_readed).SetVisible ("No leídos".Equals (this.section));
			menu.FindItem (Resource.Id.action_delete_saved_articles).SetVisible ("Guardados".Equals (this.section));

			base.OnCreateOptionsMenu (menu, inflater);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.action_refresh:
				this.Refresh ();
				return true;
			case Resource.Id.action_mark_all_as_readed:
				ZallatixApplication.DataHelper.MarkAllUnreadArticlesAsRead ();
				ZallatixApplication.SendEvent ("ArticleList", "MarkAllAsRead", ZallatixApplication.VersionName);
				this.Refresh ();
				return true;
			case Resource.Id.action_delete_saved_articles:
				this.DeleteAllSavedArticles ();
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}

		private async void DeleteAllSavedArticles ()
		{
			await ZallatixApplication.DataHelper.DeleteAllSavedArticles ();
			ZallatixApplication.SendEvent ("ArticleList", "DeleteAllSaved", ZallatixApplication.VersionName);
			this.Refresh ();
		}
		#endregion

		#region List events
		private void OnRefresh (object sender, EventArgs args)
		{
			this.Refresh ();
		}

		/// <summary>
		/// Loads the section again from its first page; for "Inicio" straight from the API.
		/// </summary>
		private void Refresh ()
		{
			this.SubscribeEvents ();
			this.isLoading = true;
			this.isEndOfList = false;
			this.MainActivity.SetActionBarTitle (true);
			ZallatixApplication.DataHelper.LoadSection (this.section, true);
		}

		/// <summary>
		/// An article opens in the details pager of this section, an alert opens its article on
		/// its own, and a video opens its page outside the app.
		/// </summary>
		private void OnItemClick (object sender, AdapterView.ItemClickEventArgs args)
		{
			if (args.Position >= this.adapter.Count) {
				return;
			}

			CoreEntity entity = this.adapter [args.Position];
			if (entity is Video) {
				Video video = (Video)entity;
				var intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (video.Permalink));
				ZallatixApplication.SendEvent ("Video", video.Permalink, ZallatixApplication.VersionName);
				this.StartActivity (intent);
			} else if (entity is Article) {
				Article article = (Article)entity;
				var intent = new Intent (this.Activity, typeof(DetailsActivity));
				intent.PutExtra ("ArticleId", article.ArticleId);
				intent.PutExtra ("Section", this.section);
				intent.PutExtra ("FromMainActivity", true);
				this.StartActivity (intent);
			} else if (entity is Alert) {
				Alert alert = (Alert)entity;
				var intent = new Intent (this.Activity, typeof(DetailsActivity));
				intent.PutExtra ("ArticleId", alert.Article.ArticleId);
				ZallatixApplication.SendEvent ("Alert", alert.Article.Permalink, ZallatixApplication.VersionName);
				this.StartActivity (intent);
			}
		}

		/// <summary>
		/// Acts only when scrolling stops, so one fling asks for one page at most.
		/// </summary>
		private void OnScrollStateChanged (object sender, AbsListView.ScrollStateChangedEventArgs args)
		{
			if (args.ScrollState != ScrollState.Idle) {
				return;
			}

			this.NextPage (this.listView.LastVisiblePosition);
		}

		/// <summary>
		/// Loads the next, older page when the last visible row is 4 or fewer rows from the end,
		/// never while loading or after the end of the list; the page starts below the date of the
		/// last article or video.
		/// </summary>
		private void NextPage (int position)
		{
			if ((this.adapter.Count - 1 - position) > 4 || this.isLoading || this.isEndOfList) {
				return;
			}

			long? lastDate = null;
			for (int i = this.adapter.Count - 1; i >= 0 && !lastDate.HasValue; i--) {
				CoreEntity entity = this.adapter [i];
				if (entity is Article) {
					lastDate = ((Article)entity).Date;
				} else if (entity is Video) {
					lastDate = ((Video)entity).Date;
				}
			}

			if (lastDate.HasValue) {
				this.SubscribeEvents ();
				this.isLoading = true;
				this.MainActivity.SetActionBarTitle (true);
				ZallatixApplication.DataHelper.NextPage (this.section, lastDate.Value);
			}
		}
		#endregion

		#region Handle events from Data Helper
		/// <summary>
		/// The flags are kept at once, so a scroll sees them; the views change on the UI thread.
		/// A finished load asks for the current alert, and a failed one shows the no-network
		/// dialog.
		/// </summary>
		private void HandleItemsChanged (object sender, ItemsChangedEventArgs args)
		{
			this.isLoading = args.ContinuesLoading;
			this.isEndOfList = args.EndOfList;

			Activity activity = this.Activity;
			if (activity == null) {
				return;
			}

			activity.RunOnUiThread (() => {
				MainActivity mainActivity = this.MainActivity;
				if (mainActivity == null) {
					return;
				}

				this.adapter.Refresh ();
				this.refresher.Refreshing = args.ContinuesLoading;
				mainActivity.SetActionBarTitle (args.ContinuesLoading);

				if (!args.NetworkConection && !args.ContinuesLoading) {
					var builder = new AlertDialog.Builder (mainActivity);
					builder.SetTitle (Resource.String.dialog_network_conection_title);
					builder.SetMessage (Resource.String.dialog_network_conection_description);
					builder.SetPositiveButton (Resource.String.dialog_network_conection_positive_button, (dialogSender, dialogArgs) => { });
					builder.Create ().Show ();
				}

				if (!args.ContinuesLoading) {
					ZallatixApplication.DataHelper.GetAlert ();
				}
			});
		}

		/// <summary>
		/// The lists keep one header item: a shown alert is first turned back into the spacer, so
		/// a new alert replaces it instead of stacking above it.
		/// </summary>
		private void HandleAlertChanged (object sender, AlertChangedEventArgs args)
		{
			Activity activity = this.Activity;
			if (activity == null) {
				return;
			}

			activity.RunOnUiThread (() => {
				ZallatixApplication.DataHelper.DeleteAlert ();
				ZallatixApplication.DataHelper.SetAlert (args.Alert);
				this.adapter.Refresh ();
			});
		}
		#endregion

		#region Suscribe Event
		/// <summary>
		/// Removing before adding keeps one handler each, whatever the activity's flag says.
		/// </summary>
		private void SubscribeEvents ()
		{
			ZallatixApplication.DataHelper.ItemsChanged -= this.HandleItemsChanged;
			ZallatixApplication.DataHelper.AlertChanged -= this.HandleAlertChanged;
			ZallatixApplication.DataHelper.ItemsChanged += this.HandleItemsChanged;
			ZallatixApplication.DataHelper.AlertChanged += this.HandleAlertChanged;

			this.MainActivity.IsSubscribed = true;
		}
		#endregion
	}
}
