/*
 * Shows one section's articles in a swipeable pager, with an optional side list in landscape, and
 * keeps both in step with ZallatixApplication.DataHelper. OnCreate reads the theme and the intent
 * extras, then loads the section's details copy. Opened from the main list, it jumps to the tapped
 * article. Opened from elsewhere, it calls DeleteArticle for the section and fetches one article
 * by id or permalink. The helper's ItemsChanged and AlertChanged events reach HandleItemsChanged
 * and HandleAlertChanged, which reload ArticleList and refresh the views on the UI thread. The
 * IsSubscribed flag guards those subscriptions: they are dropped in OnPause and on drawer
 * navigation, and re-added in OnResume and before each load. Scrolling near the end calls
 * NextPage, which isLoading and isEndOfList keep from overlapping or repeating requests.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Zallatix.Mobile.Core;
using Torretia.Grid;
using NavUtils = Android.Support.V4.App.NavUtils;
using System.Collections.Generic;
using Zallatix.Mobile.Core.Providers;
using Zallatix.Mobile.Core.Providers.Callbacks;
using Android.Content.Res;
using Android.Telephony;
using Android.Gms.Ads;
using Android.Net;
using Android.Graphics;
using System.IO;
using Java.IO;
using System.Text;
using static Zallatix.Mobile.Core.CoreSettings;
using Zallatix.Mobile.XamarinAndroid.Helpers;
using Android.Provider;

namespace Zallatix.Mobile.XamarinAndroid
{
    /// <summary>
    /// Orientation and screen-size changes do not restart the activity; OnConfigurationChanged runs
    /// instead, toggling the side list and rebuilding the ad. The parent metadata gives NavUtils
    /// the target for the Up button in OnOptionsItemSelected.
    /// </summary>
    [Activity(Label = "@string/appName", Theme = "@style/Theme.Zallatix.Light",
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "zallatix.mobile.xamarinandroid.MainActivity")]
    public class DetailsActivity : DrawerFragmentActivity
    {
        private ViewPager detailsViewPager;
        private DetailsViewPagerAdapter viewPagerAdapter;

        /// <summary>
        /// FindViewById returns null when the inflated layout has no view with this id, so every
        /// use of this field is guarded by a null check.
        /// </summary>
        private ListView detailsListView;
        private DetailsActivityArticleAdapter listViewAdapter;

        private LinearLayout detailsActivityFooter;

        private View headerArticleAlert;
        /// <summary>
        /// Kept so HandleAlertChanged can detach the previous click handler before attaching one
        /// for the new alert; without it, taps would pile up and open several articles.
        /// </summary>
        private EventHandler alertClickHandler;
        /// <summary>
        /// Looked up on first access and then cached, so callers can use it before or after the
        /// views settle.
        /// </summary>
        private View HeaderArticleAlert
        {
            get
            {
                if (this.headerArticleAlert == null)
                {
                    this.headerArticleAlert = FindViewById(Resource.Id.details_activity_header_article_alert);
                }
                return this.headerArticleAlert;
            }
        }

        private View headerNetworkAlert;
        /// <summary>
        /// Found and styled only on the first access: the light theme gets the light alert
        /// background, any other theme gets the dark primary colour, and the alert text uses
        /// robotoLight. A theme change therefore needs a Recreate, which OnResume triggers.
        /// </summary>
        private View HeaderNetworkAlert
        {
            get
            {
                if (this.headerNetworkAlert == null)
                {
                    this.headerNetworkAlert = FindViewById(Resource.Id.details_activity_header_network_alert);

                    if (currentTheme == Resource.Style.Theme_Zallatix_Light)
                    {
                        this.headerNetworkAlert.SetBackgroundResource(Resource.Color.light_alert);
                    }
                    else {
                        this.headerNetworkAlert.SetBackgroundResource(Resource.Color.dark_theme_color_primary_dark);
                    }
                    this.headerNetworkAlert.FindViewById<TextView>(Resource.Id.network_alert_text).Typeface = ApplicationFonts.robotoLight;
                }
                return this.headerNetworkAlert;
            }
        }

        /// <summary>
        /// The key passed to every DataHelper call; set to singleArticleHash when the intent
        /// carries no section.
        /// </summary>
        public string section;

        /// <summary>
        /// Set while a page or single-article request is in flight. It is reset from the provider's
        /// continuesLoading or the event's ContinuesLoading, and cleared by UnsubscribeEvents.
        /// </summary>
        private bool isLoading;
        private bool isEndOfList;

        /// <summary>
        /// Index of the shown article in ArticleList, as found by FindPosition; 0 when the id is
        /// missing or not found.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Reassigned from DataHelper.GetArticleListFromSection(section, true) in OnCreate,
        /// OnResume and on each items change, and appended to by OnArticleLoaded.
        /// </summary>
        public List<Article> ArticleList = new List<Article>();

        public Dictionary<string, List<string>> ListsOfImages = new Dictionary<string, List<string>>();

        private string currentArticleId;
        private string currentPermalink;
        private bool fromMainActivity;
        /// <summary>
        /// Captured at creation so OnResume can compare them with the saved settings and recreate
        /// the activity when either has changed.
        /// </summary>
        private int currentTheme;
        private string currentFontSize;
        public bool currentArticleIsShowed;

        /// <summary>
        /// Guards SuscribeEvents so the DataHelper handlers are attached at most once between
        /// unsubscriptions.
        /// </summary>
        public bool IsSubscribed;


        #region AdView
        private AdView adView;
        private AdRequest adRequest;
        #endregion

        #region Lifecycle
        /// <summary>
        /// The order matters here: the theme must be set before SetContentView so the inflated
        /// views pick it up, and the events must be subscribed before the details pages load.
        /// The pager shows the section's details copy, which LoadSection fills at once from the
        /// list already shown, so the tapped article is there before the pager is set up.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ZallatixApplication.SolveThemeBug();

            base.OnCreate(savedInstanceState);

            // The font size is read only to be compared later in OnResume; the default "0" is used
            // when nothing is saved.
            currentTheme = CoreSettings.SettingsProvider.GetValue("Android.Theme", ZallatixApplication.Themes.LightTheme);
            currentFontSize = CoreSettings.SettingsProvider.GetValue("pref_key_article_details_font_size", "0");
            this.SetTheme(currentTheme);

            this.SetContentView(Resource.Layout.activity_DetailsActivity);

            this.currentArticleId = this.Intent.GetStringExtra("ArticleId");
            this.currentPermalink = this.Intent.GetStringExtra("Permalink");
            this.section = this.Intent.GetStringExtra("Section");
            this.fromMainActivity = this.Intent.GetBooleanExtra("FromMainActivity", false);

            // With no section, the activity runs in single-article mode. The title becomes
            // itemNone, the section key becomes singleArticleHash, and the list returned for that
            // key is emptied so it starts without earlier articles.
            if (string.IsNullOrEmpty(this.section))
            {
                this.Title = Resources.GetString(Resource.String.itemNone);
                this.section = ZallatixApplication.DataHelper.singleArticleHash;
                ZallatixApplication.DataHelper.GetListFromSection(this.section, true).Clear();
            }
            else {
                this.Title = this.section;
            }

            this.InitiazeNavigationDrawer();

            // The drawer icon is replaced by an Up arrow; its tap reaches OnOptionsItemSelected as
            // Android.Resource.Id.Home.
            this.ActionBarDrawerToggle.DrawerIndicatorEnabled = false;
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            SetColorNavigationDrawer(currentTheme);

            SetSectionNavigationDrawer(this.section);

            this.SuscribeEvents();

            ZallatixApplication.DataHelper.LoadSection(this.section, false, true);
            this.ArticleList = ZallatixApplication.DataHelper.GetArticleListFromSection(this.section, true);

            // For example, if ArticleList holds ids [a, b, c] and the intent asked for "c",
            // Position is 2.
            this.Position = this.FindPosition();

            this.detailsActivityFooter = FindViewById<LinearLayout>(Resource.Id.details_activity_footer);

            this.detailsViewPager = FindViewById<ViewPager>(Resource.Id.details_activity_view_pager);

            this.viewPagerAdapter = new DetailsViewPagerAdapter(this.SupportFragmentManager, this);
            this.detailsViewPager.Adapter = viewPagerAdapter;
            this.detailsViewPager.SetOnPageChangeListener(new ViewPagerOnPageChangeListener(this));

            this.detailsListView = FindViewById<ListView>(Resource.Id.details_activity_list_view);

            // From the main list, the id is refreshed from the article at Position; it is the
            // first article's id when the requested one was not found.
            if (this.fromMainActivity)
            {
                var article = this.ArticleList[this.Position];

                this.currentArticleId = article.ArticleId;

                // At position 0 the later SetCurrentItem does not change the page, so the
                // page-change listener is not notified; the first article is marked read here
                // directly.
                if (this.Position.Equals(0))
                {
                    this.MarkArticleAsRead(article);
                }
            }
            else {
                // Opened from an alert or link: the side list is hidden, and LoadArticle adds the
                // fetched article to the emptied section when it arrives.
                if (this.detailsListView != null)
                {
                    this.detailsListView.Visibility = ViewStates.Gone;
                }

                ZallatixApplication.DataHelper.DeleteArticle(this.section);

                this.LoadArticle();
            }

            // false: there is no earlier banner to remove yet.
            this.LoadAdView(false);

            if (this.fromMainActivity)
            {
                // Jumps without animation, so the pager opens on the tapped article instead of
                // scrolling from the first.
                this.detailsViewPager.SetCurrentItem(Position, false);
            }

            // The list adapter is attached after the pager, and SetSelection(Position) lines the
            // list up with the pager's page.
            if (this.detailsListView != null)
            {
                this.listViewAdapter = new DetailsActivityArticleAdapter(this);
                this.detailsListView.Adapter = this.listViewAdapter;
                this.detailsListView.ItemClick += this.OnItemClick;
                this.detailsListView.ScrollStateChanged += this.OnScrollStateChanged;
                if (this.fromMainActivity)
                {
                    this.detailsListView.SetSelection(Position);
                }

                if (CoreSettings.SettingsProvider.GetValue("Android.Theme", ZallatixApplication.Themes.LightTheme) == Resource.Style.Theme_Zallatix_Light)
                {
                    this.detailsListView.SetBackgroundResource(Resource.Color.light_toolbar);
                }
            }
        }

        /// <summary>
        /// Linear search by ArticleId; returns the first matching index, or 0 when the id is empty
        /// or absent.
        /// </summary>
        private int FindPosition()
        {
            int position = 0;

            if (!string.IsNullOrEmpty(this.currentArticleId))
            {
                foreach (var article in this.ArticleList)
                {
                    if (this.currentArticleId.Equals(article.ArticleId))
                    {
                        return position;
                    }

                    position++;
                }
            }

            return 0;
        }

        /// <summary>
        /// An id takes priority over a permalink. When both are empty, no request is made.
        /// </summary>
        private void LoadArticle()
        {
            this.isLoading = true;

            var articlesProvider = new ArticlesProvider(ZallatixApplication.Blog);

            if (!string.IsNullOrEmpty(this.currentArticleId))
            {
                articlesProvider.GetArticleDetailsById(this.currentArticleId, this.OnArticleLoaded);
            }
            else if (!string.IsNullOrEmpty(this.currentPermalink))
            {
                articlesProvider.GetArticleDetailsByPermalink(this.currentPermalink, this.OnArticleLoaded);
            }
        }

        /// <summary>
        /// Provider callback. isLoading takes the provider's continuesLoading, and a null article
        /// is ignored. The rest runs on the UI thread because it touches views. It re-subscribes,
        /// adds the article to both the helper's section and ArticleList, refreshes the pager,
        /// re-selects Position in the list and marks the article read.
        /// </summary>
        private void OnArticleLoaded(Article article, bool continuesLoading)
        {
            this.isLoading = continuesLoading;

            if (article != null)
            {
                this.RunOnUiThread(() =>
                {
                    this.SuscribeEvents();

                    ZallatixApplication.DataHelper.AddArticle(this.section, article);
                    this.ArticleList.Add(article);

                    this.detailsViewPager.Adapter.NotifyDataSetChanged();

                    if (this.detailsListView != null)
                    {
                        this.detailsListView.SetSelection(Position);
                    }

                    this.MarkArticleAsRead(article);
                });
            }
        }

        /// <summary>
        /// Unchecks and closes the drawer. Three fixed labels open their activities. Any other
        /// label is treated as a section and opens MainActivity with a "Section" extra, which
        /// MainActivity.OnCreate passes to SwitchScreens. Events are dropped before leaving.
        /// </summary>
        protected override void OnNavigationDrawerItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            this.NavigationDrawerList.SetItemChecked(args.Position, false);
            this.NavigationDrawerLayout.CloseDrawer(this.NavigationDrawerList);

            var newId = NavigationDrawerList.GetItemIdAtPosition(args.Position);

            Type classToRun = null;
            Intent intent = null;
            switch (NavigationDrawerSections[args.Position])
            {
                case "Ajustes":
                    classToRun = typeof(SettingsActivity);
                    break;
                case "Acerca de":
                    classToRun = typeof(AboutActivity);
                    break;
                case "Debug info":
                    classToRun = typeof(DebugActivity);
                    break;
                default:
                    intent = new Intent(this, typeof(MainActivity));
                    intent.PutExtra("Section", this.NavigationDrawerSections[args.Position]);
                    break;
            }
            this.UnsubscribeEvents();
            if (classToRun != null)
            {
                StartActivity(classToRun);
            }
            else {
                this.StartActivity(intent);
            }
        }

        /// <summary>
        /// Re-subscribes after OnPause dropped the handlers. A changed theme or font size recreates
        /// the activity; for example, a font saved as "0" at creation and "2" now triggers
        /// Recreate. An emptied ArticleList is reloaded from the helper.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            this.SuscribeEvents();

            int configTheme = CoreSettings.SettingsProvider.GetValue("Android.Theme", Resource.Style.Theme_Zallatix_Light);
            string configFont = CoreSettings.SettingsProvider.GetValue("pref_key_article_details_font_size", "0");
            if (!this.currentTheme.Equals(configTheme) || !this.currentFontSize.Equals(configFont))
            {
                this.Recreate();
            }

            if (this.ArticleList.Count.Equals(0))
            {
                this.ArticleList = ZallatixApplication.DataHelper.GetArticleListFromSection(this.section, true);
            }
        }

        /// <summary>
        /// Drops the helper's events while hidden. UnsubscribeEvents also clears isLoading, so
        /// NextPage may request again after resuming.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            this.UnsubscribeEvents();
        }
        #endregion

        #region Handle events from Data Helper
        /// <summary>
        /// The flags are stored on the calling thread at once; the list reload and adapter refresh
        /// wait for the UI thread. The network dialog is shown only when there is no connection and
        /// loading has finished, so intermediate updates do not raise it.
        /// </summary>
        private void HandleItemsChanged(object sender, ItemsChangedEventArgs args)
        {
            this.isEndOfList = args.EndOfList;
            this.isLoading = args.ContinuesLoading;

            this.RunOnUiThread(() =>
            {
                this.ArticleList = ZallatixApplication.DataHelper.GetArticleListFromSection(this.section, true);
                this.detailsViewPager.Adapter.NotifyDataSetChanged();

                if (this.detailsListView != null)
                {
                    this.listViewAdapter.NotifyDataSetChanged();
                }

                if (args.NetworkConection == false && args.ContinuesLoading == false)
                {
                    var builder = new AlertDialog.Builder(this);
                    builder.SetTitle(Resource.String.dialog_network_conection_title);
                    builder.SetMessage(Resource.String.dialog_network_conection_description);
                    builder.SetPositiveButton(Resource.String.dialog_network_conection_positive_button, (dialogSender, dialogArgs) => { });
                    builder.Create().Show();
                }
            });
        }

        /// <summary>
        /// The view holder is created once and kept in the view's Tag. Each alert change replaces
        /// the Click handler, so a tap opens the current alert's article once.
        /// </summary>
        private void HandleAlertChanged(object sender, AlertChangedEventArgs args)
        {
            this.RunOnUiThread(() =>
            {
                // A null alert leaves the header as it was; MarkArticleAsRead is what hides it.
                if (args.Alert != null)
                {
                    this.HeaderArticleAlert.Visibility = ViewStates.Visible;

                    AlertViewHolder alertViewHolder;
                    if (!(this.HeaderArticleAlert.Tag is AlertViewHolder))
                    {
                        alertViewHolder = new AlertViewHolder();
                        alertViewHolder.Initialize(this.HeaderArticleAlert);
                        this.HeaderArticleAlert.Tag = alertViewHolder;
                    }

                    alertViewHolder = (AlertViewHolder)this.HeaderArticleAlert.Tag;
                    alertViewHolder.BindData(args.Alert);
                    alertViewHolder.SetBackgroundColor();
                    alertViewHolder.RemovePaddings();

                    // Removing a null delegate does nothing, so this is harmless on the first
                    // alert.
                    alertViewHolder.item.Click -= this.alertClickHandler;
                    this.alertClickHandler = (bSender, e) =>
                    {
                        // The intent has no Section extra, so the new DetailsActivity opens this
                        // alert's article in single-article mode.
                        var intent = new Intent(this, typeof(DetailsActivity));
                        intent.PutExtra("ArticleId", args.Alert.Article.ArticleId);
                        this.StartActivity(intent);

                        ZallatixApplication.SendEvent("Alert", args.Alert.Article.Permalink, ZallatixApplication.VersionName);
                    };
                    alertViewHolder.item.Click += this.alertClickHandler;
                }
            });
        }
        #endregion

        #region Mark Article
        /// <summary>
        /// Hides both headers, then fetches the article's details and acts only on the final
        /// callback (continuesLoading false). A null result or missing Content shows the network
        /// alert. Otherwise the article is marked read, analytics events are sent, and
        /// DataHelper.GetAlert is requested; its answer returns through AlertChanged to
        /// HandleAlertChanged, which is why events are re-subscribed first.
        /// </summary>
        public void MarkArticleAsRead(Article article)
        {
            this.HeaderNetworkAlert.Visibility = ViewStates.Gone;
            this.HeaderArticleAlert.Visibility = ViewStates.Gone;

            var articlesProvider = new ArticlesProvider(ZallatixApplication.Blog);

            articlesProvider.GetArticleDetailsById(article.ArticleId, (Article articleDetails, bool continuesLoading) =>
            {
                if (!continuesLoading)
                {
                    if (articleDetails == null || (articleDetails != null && articleDetails.Content == null))
                    {
                        // The provider callback may run off the UI thread, so the view change is
                        // posted to it.
                        this.RunOnUiThread(() => HeaderNetworkAlert.Visibility = ViewStates.Visible);
                    }
                    else {
                        articlesProvider.MarkAsRead(article.ArticleId);

                        ZallatixApplication.SendEvent("ReadArticle", article.Permalink, ZallatixApplication.VersionName);
                        ZallatixApplication.SendEvent("Authors", article.Author.Name, article.Permalink);

                        this.SuscribeEvents();

                        ZallatixApplication.DataHelper.GetAlert();
                    }
                }
            });
        }
        #endregion

        #region Action Bar options
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The side list is visible only in landscape and only when opened from the main list; in
        /// every other case it is hidden.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            if (this.detailsListView != null)
            {
                if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape && this.fromMainActivity)
                {
                    this.detailsListView.Visibility = ViewStates.Visible;
                }
                else {
                    this.detailsListView.Visibility = ViewStates.Gone;
                }
            }

            // A SmartBanner is sized to the screen width, so it is rebuilt for the new width.
            LoadAdView(true);
        }

        /// <summary>
        /// With refresh, the footer is hidden and the current banner is removed and destroyed
        /// before a new one is added. The new AdView gets the footer through AdViewListener, is
        /// added to it and starts loading at once.
        /// </summary>
        private void LoadAdView(bool refresh)
        {
            if (refresh)
            {
                this.detailsActivityFooter.Visibility = ViewStates.Gone;

                if (this.detailsActivityFooter.ChildCount > 0)
                {
                    this.detailsActivityFooter.RemoveView(this.adView);
                    this.adView.Destroy();
                }
            }
            var manager = (TelephonyManager)BaseContext.GetSystemService(Context.TelephonyService);
            var deviceId = manager.DeviceId;

            this.adRequest = new AdRequest.Builder()
                .Build();

            this.adView = new AdView(this);
            this.adView.AdSize = AdSize.SmartBanner;
            this.adView.AdUnitId = Resources.GetString(Resource.String.adUnitID);
            this.adView.AdListener = new AdViewListener(this.detailsActivityFooter);

            this.detailsActivityFooter.AddView(this.adView);

            this.adView.LoadAd(this.adRequest);
        }
        /// <summary>
        /// The list rows and the pager pages share indexes, so a row tap shows the same article in
        /// the pager.
        /// </summary>
        private void OnItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            this.detailsViewPager.SetCurrentItem(args.Position, false);
        }

        /// <summary>
        /// Acts only when scrolling stops, passing the last visible row to NextPage.
        /// </summary>
        private void OnScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs args)
        {
            ListView listView = (ListView)sender;
            ScrollState scrollState = args.ScrollState;

            if (scrollState != ScrollState.Idle)
            {
                return;
            }

            this.NextPage(listView.LastVisiblePosition);
        }

        /// <summary>
        /// The index is checked against the helper's list. IsSaved is set on both that list and
        /// ArticleList, and the pager is refreshed to show the change.
        /// </summary>
        public void OnActionSaveClick(int position, bool isSaved)
        {
            var articles = ZallatixApplication.DataHelper.GetArticleListFromSection(this.section, true);
            if (position < articles.Count)
            {
                articles[position].IsSaved = isSaved;
                this.ArticleList[position].IsSaved = isSaved;
                this.viewPagerAdapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Requests more articles when the given position is within four of the end, and only when
        /// opened from the main list. For example, with 20 articles, position 15 gives 20 - 1 - 15
        /// = 4 and triggers a request; position 14 gives 5 and does not. The last article's date is
        /// the paging cursor, and events are re-subscribed so the result reaches
        /// HandleItemsChanged.
        /// </summary>
        public void NextPage(int position)
        {
            if ((this.ArticleList.Count - 1 - position) <= 4 && this.fromMainActivity)
            {
                var lastArticleDate = this.ArticleList[this.ArticleList.Count - 1].Date;

                if (!this.isLoading && !this.isEndOfList)
                {
                    this.isLoading = true;
                    this.SuscribeEvents();
                    ZallatixApplication.DataHelper.NextPage(this.section, lastArticleDate, true);
                }
            }
        }

        /// <summary>
        /// Lets callers move the side list's selection to match another view, for example the
        /// pager; it does nothing when the layout has no list.
        /// </summary>
        public void ListViewChangeItem(int position)
        {
            if (this.detailsListView != null)
            {
                this.detailsListView.SetSelection(position);
            }
        }
        #endregion

        #region Menu items options

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // During navigation with up, make sure to show the parent Activity only if
                    // it is in a task with this Activity. If not, the task here should be
                    // finished and a new task start with the parent Activity from the manifest.
                    Intent upIntent = NavUtils.GetParentActivityIntent(this);
                    if (NavUtils.ShouldUpRecreateTask(this, upIntent))
                    {
                        // This activity is not part of the application's task, so create a new
                        // task with a synthesized back stack.
                        Android.App.TaskStackBuilder.Create(this)
                                        .AddNextIntentWithParentStack(upIntent)
                                        .StartActivities();
                    }
                    else {
                        // This activity is part of the application's task, so simply
                        // navigate up to the hierarchical parent activity.
                        NavUtils.NavigateUpTo(this, upIntent);
                    }
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }
        #endregion

        #region Suscribe Event
        /// <summary>
        /// Called from many places; the flag makes repeated calls attach the handlers only once.
        /// </summary>
        private void SuscribeEvents()
        {
            if (!IsSubscribed)
            {
                this.IsSubscribed = true;

                ZallatixApplication.DataHelper.ItemsChanged += this.HandleItemsChanged;
                ZallatixApplication.DataHelper.AlertChanged += this.HandleAlertChanged;
            }
        }

        /// <summary>
        /// Clears isLoading as well, so a later NextPage is not blocked. Removal goes through
        /// DataHelper.UnSubscribeEvents rather than detaching this activity's handlers with -=.
        /// </summary>
        public void UnsubscribeEvents()
        {
            if (IsSubscribed)
            {
                this.IsSubscribed = false;
                this.isLoading = false;

                ZallatixApplication.DataHelper.UnSubscribeEvents();
            }
        }
        #endregion
    }
}
