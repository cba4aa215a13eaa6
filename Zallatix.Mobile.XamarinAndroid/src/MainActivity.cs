/*
 * Hosts the article lists: an ArticleSelectorFragment per section swapped into one frame, plus a
 * navigation drawer, a search box and a banner ad. Drawer taps, the launching intent's Section
 * extra, search queries and the start-up default all go through SwitchScreens. SwitchScreens
 * either replaces the fragment and saves the section in settings, or starts the settings, about or
 * debug activity. OnCreate also runs the first-run notification prompt, and OnResume recreates the
 * activity when the saved theme differs from the one it was built with.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Zallatix.Mobile.Core;

using String = Java.Lang.String;
using Zallatix.Mobile.Core.Providers;
using static Zallatix.Mobile.Core.CoreSettings;
using Zallatix.Mobile.XamarinAndroid.Helpers;
using Android.Support.V4.App;
using Android.Telephony;
using Android.Gms.Ads;
using Android.Support.V4.Content;

namespace Zallatix.Mobile.XamarinAndroid
{
    /// <summary>
    /// SingleTop delivers a search intent to OnNewIntent when this activity is already on top,
    /// instead of stacking a new instance. The SEARCH filter and searchable metadata make it the
    /// SearchView's target.
    /// </summary>
    [Activity(
        Label = "@string/appName",
        MainLauncher = true,
        LaunchMode = LaunchMode.SingleTop,
        Theme = "@style/Theme.Zallatix.Light")]
    [IntentFilter(new[] { "android.intent.action.SEARCH" })]
    [MetaData("android.app.searchable", Resource = "@xml/searchable")]
    public class MainActivity : DrawerFragmentActivity
    {
        // The section last shown; it drives the title, the drawer highlight and the value saved
        // under "Android.CurrentSection".
        private string currentSection;
        private int currentTheme;

        public bool IsSubscribed;

        #region Lifecycle

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ZallatixApplication.SolveThemeBug();

            base.OnCreate(savedInstanceState);

            currentTheme = CoreSettings.SettingsProvider.GetValue("Android.Theme", ZallatixApplication.Themes.LightTheme);

            this.SetTheme(this.currentTheme);
            this.SetContentView(Resource.Layout.activity_MainActivity);

            // A new instance starts with this field null, so the saved section is read here.
            if (this.currentSection == null)
            {
                this.currentSection = CoreSettings.SettingsProvider.GetValue("Android.CurrentSection", string.Empty);
            }

            // A Section extra, for example from DetailsActivity's drawer, wins and resets the
            // saved notification count to 0. With no extra and no saved state, the default section
            // opens. With saved state, the fragment manager restores the previous fragment, so
            // none is added.
            if (this.Intent.Extras != null && this.Intent.Extras.ContainsKey("Section"))
            {
                string section = this.Intent.Extras.GetString("Section");
                CoreSettings.SettingsProvider.SaveValue("background_service_num_notifications", 0);
                this.SwitchScreens(section);
            }
            else if (savedInstanceState == null)
            {
                this.SwitchScreens("Inicio");
            }

            // SwitchScreens has already run before the drawer exists, which is why it checks
            // NavigationDrawerSelectorAdapter for null; SetSectionNavigationDrawer then highlights
            // the current section.
            this.InitiazeNavigationDrawer();

            SetColorNavigationDrawer(currentTheme);

            SetSectionNavigationDrawer(this.currentSection);

            var manager = (TelephonyManager)BaseContext.GetSystemService(Context.TelephonyService);
            var deviceId = manager.DeviceId;

            var adRequest = new AdRequest.Builder()
                .Build();

            var mainActivityFooter = FindViewById<LinearLayout>(Resource.Id.main_activity_footer);

            var adView = new AdView(this);
            adView.AdSize = AdSize.SmartBanner;
            adView.AdUnitId = Resources.GetString(Resource.String.adUnitID);
            adView.AdListener = new AdViewListener(mainActivityFooter);

            mainActivityFooter.AddView(adView);

            adView.LoadAd(adRequest);

            this.PushChannelRegistration();
        }

        // Uses two one-shot flags. On the very first run the user is asked: yes saves the
        // preference and subscribes to the "blog-" plus fullNameBlog channel, no saves it as off.
        // Because first_Run2 is not cleared then, the next start takes the second branch once and
        // subscribes or unsubscribes the channel to match the saved preference.
        private void PushChannelRegistration()
        {
            var first_Run = CoreSettings.SettingsProvider.GetValue("first_Run", true);
            var first_Run2 = CoreSettings.SettingsProvider.GetValue("first_Run2", true);

            if (first_Run)
            {

                CoreSettings.SettingsProvider.SaveValue("first_Run", false);

                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle(Resource.String.dialog_notifications_title);
                // The prompt is the description, a space, the app name and a question mark.
                string message = this.Resources.GetString(Resource.String.dialog_notifications_description) + " " + this.Resources.GetString(Resource.String.appName) + "?";
                builder.SetMessage(message);
                builder.SetPositiveButton(Resource.String.dialog_notifications_positive_button, (sender, args) =>
                {
                    CoreSettings.SettingsProvider.SaveValue("pref_key_notifications_switch_show", true);
                    var store = "blog-" + this.Resources.GetString(Resource.String.fullNameBlog);
                    CoreSettings.InstallationProvider.SubscribeChannel(store);

                    ZallatixApplication.SendEvent("Settings", "Notifications_Show", "True");
                });
                builder.SetNegativeButton(Resource.String.dialog_notifications_negative_button, (sender, args) =>
                {
                    CoreSettings.SettingsProvider.SaveValue("pref_key_notifications_switch_show", false);

                    ZallatixApplication.SendEvent("Settings", "Notifications_Show", "False");
                });
                builder.Create().Show();
            }
            else if (first_Run2)
            {
                CoreSettings.SettingsProvider.SaveValue("first_Run2", false);

                var showNotification = CoreSettings.SettingsProvider.GetValue("pref_key_notifications_switch_show", false);

                var store = "blog-" + this.Resources.GetString(Resource.String.fullNameBlog);
                if (showNotification)
                {
                    CoreSettings.InstallationProvider.SubscribeChannel(store);
                }
                else {
                    CoreSettings.InstallationProvider.UnsubscribeChannel(store);
                }
            }
        }

        // The new intent is passed straight to HandleIntent; the activity's Intent property is not
        // replaced.
        protected override void OnNewIntent(Intent intent)
        {
            this.HandleIntent(intent);
        }

        // The query text becomes the section name, so a search for "foo" opens an
        // ArticleSelectorFragment with section "foo". A query equal to one of the three fixed
        // labels opens that activity instead.
        private void HandleIntent(Intent intent)
        {
            if (Intent.ActionSearch.Equals(intent.Action))
            {
                var query = intent.GetStringExtra(SearchManager.Query);
                this.SwitchScreens(query);
            }
        }
        #endregion

        #region ActionBar Menu Options
        // Links the SearchView to the searchable configuration, then looks up the platform's
        // search plate and text ids by name to turn the text and hint white. Each lookup is
        // null-checked, so a layout without those views keeps its colours. The icon is resolved by
        // the name stored in menuIcon.
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.activity_MainActivity, menu);

            // Set up search view
            SearchManager searchManager = (SearchManager)this.GetSystemService(Context.SearchService);
            SearchView searchView = (SearchView)menu.FindItem(Resource.Id.action_search).ActionView;
            searchView.SetSearchableInfo(searchManager.GetSearchableInfo(this.ComponentName));

            int searchPlateId = searchView.Context.Resources.GetIdentifier("android:id/search_plate", null, null);
            View searchPlateView = searchView.FindViewById(searchPlateId);
            if (searchPlateView != null)
            {
                int searchTextId = searchView.Context.Resources.GetIdentifier("android:id/search_src_text", null, null);
                TextView searchTextView = searchPlateView.FindViewById<TextView>(searchTextId);
                if (searchTextView != null)
                {
                    searchTextView.SetTextColor(Android.Graphics.Color.White);
                    searchTextView.SetHintTextColor(Android.Graphics.Color.White);
                }
            }

            this.ActionBar.SetIcon(Resource.GetResourceByName(this.GetString(Resource.String.menuIcon)));

            return true;
        }
        #endregion

        #region Override Methods
        // Only a changed theme matters here, so returning from settings with a new theme rebuilds
        // the screen.
        protected override void OnResume()
        {
            base.OnResume();
            int configTheme = CoreSettings.SettingsProvider.GetValue("Android.Theme", Resource.Style.Theme_Zallatix_Light);
            if (this.currentTheme != configTheme)
            {
                this.currentTheme = configTheme;
                this.SetTheme(this.currentTheme);
                this.Recreate();
            }
        }

        protected override void OnNavigationDrawerItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            this.NavigationDrawerList.SetItemChecked(args.Position, false);
            this.NavigationDrawerLayout.CloseDrawer(this.NavigationDrawerList);

            var newId = NavigationDrawerList.GetItemIdAtPosition(args.Position);

            SwitchScreens(this.NavigationDrawerSections[args.Position]);
        }

        // Example: "Ajustes" starts SettingsActivity and leaves currentSection unchanged. Any
        // non-fixed name builds a fragment with a "section" argument, records the name and updates
        // the drawer highlight. Events are dropped before the switch, and CommitAllowingStateLoss
        // lets the replacement commit even after the state has been saved, for example when
        // reached from OnNewIntent.
        private void SwitchScreens(string section)
        {
            var transaction = SupportFragmentManager.BeginTransaction();

            Android.Support.V4.App.Fragment fragment = null;
            Bundle bundle = new Bundle();

            Type classToRun = null;

            switch (section)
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
                    fragment = new ArticleSelectorFragment();
                    bundle.PutString("section", section);
                    break;
            }

            if (fragment != null)
            {
                ZallatixApplication.SendEvent("ArticleList", section, ZallatixApplication.VersionName);

                this.currentSection = section;
                CoreSettings.SettingsProvider.SaveValue("Android.CurrentSection", section);

                if (this.NavigationDrawerSelectorAdapter != null)
                {
                    this.NavigationDrawerSelectorAdapter.SetCurrentSection(section);
                }

                fragment.Arguments = bundle;

                transaction.Replace(Resource.Id.main_activity_frame, fragment);
                this.UnsubscribeEvents();
                transaction.CommitAllowingStateLoss();
            }
            else {
                this.UnsubscribeEvents();
                this.StartActivity(classToRun);
            }
        }
        #endregion

        #region Public Methods
        // While loading, the title is the fixed placeholder. An empty section falls back to
        // itemHome and reports an exception event. "No leídos" gets the unread count appended, for
        // example "No leídos (12)".
        public void SetActionBarTitle(bool isLoading)
        {
            if (isLoading)
            {
                this.Title = "Cargando";
                return;
            }

            if (string.IsNullOrEmpty(this.currentSection))
            {
                this.currentSection = this.Resources.GetString(Resource.String.itemHome);
                ZallatixApplication.SendEvent("Exceptions", "NullReferenceException", "MainActivity: SetActionBarTitle");
            }

            if (this.currentSection.Equals("No leídos"))
            {
                var articlesProvider = new ArticlesProvider(ZallatixApplication.Blog);
                var unreadCount = articlesProvider.GetUnreadCount();

                this.Title = this.currentSection + " (" + unreadCount.ToString() + ")";
            }
            else {
                this.Title = this.currentSection;
            }
        }
        #endregion

        #region Internal events

        // Unlike DetailsActivity, this clears the flag and calls DataHelper.UnSubscribeEvents
        // every time, without checking IsSubscribed first.
        public void UnsubscribeEvents()
        {
            this.IsSubscribed = false;

            ZallatixApplication.DataHelper.UnSubscribeEvents();
        }
        #endregion
    }
}
