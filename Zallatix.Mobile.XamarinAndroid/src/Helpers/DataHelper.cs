/*
 * Keeps one list of entities per section, loads pages of articles or videos into those lists
 * through the providers, and reports each change through the ItemsChanged event. A section name
 * maps through searchTerms to a search kind and value, and GetHashFromSection turns that pair into
 * the dictionary key; names missing from the map become a free-text search. LoadSection fetches
 * the first page and NextPage appends later ones, and each load's callback fills the list, adds
 * leading and trailing separators, then raises ItemsChanged. Details views work on a copy stored
 * under a key prefixed with detailsTag. Most mutators do nothing while ItemsChanged has no
 * subscribers.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Api;
using Zallatix.Mobile.Core.Providers;
using Zallatix.Mobile.Core.Providers.Interfaces;
using Android.Widget;
using Zallatix.Mobile.Core.Providers.Callbacks;
using System.Linq;
using System.Threading.Tasks;

namespace Zallatix.Mobile.XamarinAndroid.Helpers
{
	public class DataHelper
	{
		/// <summary>
		/// Lists are cleared and refilled rather than replaced, so references captured by load
		/// callbacks or returned by GetListFromSection stay valid across reloads.
		/// </summary>
		private Dictionary<String, List<CoreEntity>> listsOfEntites = new Dictionary<String, List<CoreEntity>> ();
		Dictionary<String, SearchTerms> searchTerms = new Dictionary<string, SearchTerms>();
		public ArticlesProvider ArticlesProvider { get; private set; } 
		public List<String> Sections { get; private set; } 
		private bool isLarge;
		/// <summary>
		/// With ShortPageSize 12 and LargePageSize 24, a large screen asks for 24 items on the
		/// first page and 12 on each later page.
		/// </summary>
		private readonly byte ShortPageSize = 12;
		private readonly byte LargePageSize = 24;
		/// <summary>
		/// Only the first page uses this size, and its end-of-list test compares against it; later
		/// pages use pageSize (12).
		/// </summary>
		public byte InitialPageSize {
			get {
				return this.isLarge ? LargePageSize : ShortPageSize;
			}
		}
		private readonly byte pageSize = 12;

		public DataHelper ()
		{
			// searchTerms must be filled before GetSections reads its keys, so these two calls
			// must stay in this order.
			SetSearchTearms (Application.Context.GetString (Resource.String.blogName));
			this.Sections = new List<String> ();
			Sections.AddRange(GetSections ());
			// Masking out the size bits and comparing with SizeLarge selects large and extra-large
			// screens.
			this.isLarge = (Application.Context.Resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask) >= Android.Content.Res.ScreenLayout.SizeLarge;

		}

		/// <summary>
		/// The three base sections exist for every blog name; the switch adds more only for the two
		/// names it matches, and any other name gets the base three.
		/// </summary>
		private void SetSearchTearms (String BlogName)
		{
			searchTerms = new Dictionary<string, SearchTerms> ();
			searchTerms["Inicio"] = new SearchTerms("main", string.Empty);
			searchTerms["Guardados"] = new SearchTerms("saved", string.Empty);
			searchTerms["No leídos"] = new SearchTerms("unRead", string.Empty);

			switch (BlogName) {
			case "Melronor":
				searchTerms["Vídeos"] = new SearchTerms("video", string.Empty);
				searchTerms ["Aplicaciones"] = new SearchTerms ("category", "aplicaciones");
				searchTerms ["Juegos"] = new SearchTerms ("tag", "juegos");
				searchTerms ["Reviews"] = new SearchTerms ("tag", "analisis-terminales");		
				searchTerms ["Samsung"] = new SearchTerms ("category", "aplicaciones");
				searchTerms ["Sony"] = new SearchTerms ("category", "sony");
				searchTerms ["Motorola"] = new SearchTerms ("category", "motorola");
				searchTerms ["BQ"] = new SearchTerms ("category", "bq");
				searchTerms ["HTC"] = new SearchTerms ("category", "htc");
				searchTerms ["LG"] = new SearchTerms ("category", "lg");
				searchTerms ["Huawei"] = new SearchTerms ("category", "huawei");
				searchTerms ["Xiaomi"] = new SearchTerms ("category", "xiaomi");
				searchTerms ["Google"] = new SearchTerms ("category", "google");
				searchTerms ["Sistema operativo"] = new SearchTerms ("category", "android-os");
				searchTerms ["Personalización"] = new SearchTerms ("category", "personalizacion");
				searchTerms ["ROMs"] = new SearchTerms ("tag", "roms");
				break;
			case "Quaterex":
				searchTerms ["Desarrollo"] = new SearchTerms ("category", "desarrollo");
				searchTerms ["Mantenimiento"] = new SearchTerms ("category", "mantenimiento");
				searchTerms ["Seguridad"] = new SearchTerms ("category", "seguridad");
				searchTerms ["Virtualización"] = new SearchTerms ("category", "virtualizacion");
				searchTerms ["Android"] = new SearchTerms ("category", "android");
				searchTerms ["Linux"] = new SearchTerms ("category", "ubuntu-linux");
				searchTerms ["Windows"] = new SearchTerms ("category", "windows");
				searchTerms ["Windows Phone"] = new SearchTerms ("category", "windows-phone");
				searchTerms ["Web"] = new SearchTerms ("category", "web");
				break;
			}
		}

		private List<string> GetSections ()
		{
			List<string> sections = new List<string>();
			foreach (KeyValuePair<String, SearchTerms> pair in this.searchTerms) {
				sections.Add(pair.Key);	
			}
			// These two entries have no search terms, so passing either to LoadSection or NextPage
			// would fall through to a free-text search.
			sections.Add ("Ajustes");
			sections.Add ("Acerca de");
			return sections;
		}

		/// <summary>
		/// isDetails null is treated like false. The normal path resets the section list and
		/// requests the first page; the details path only copies the section's current list.
		/// </summary>
		public void LoadSection (String section, bool refresh, bool? isDetails =  false)
		{
			ArticlesProvider articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
			YouTubeApiProvider youTubeProvider = new YouTubeApiProvider ();
			Tuple<String, String> terms = GetSearchTerms (section);
			String baseSearch = terms.Item1;
			String searchValue = terms.Item2;
			String hashCode = GetHashFromSection (section);				
			if (!isDetails.HasValue || !isDetails.Value) {
				if (!this.listsOfEntites.ContainsKey (hashCode)) {
					this.listsOfEntites [hashCode] = new List<CoreEntity> ();
				} else {
					this.listsOfEntites [hashCode].Clear ();
					// Tells subscribers the list is now empty and a load is under way before the
					// new page arrives.
					RaiseItemsChanged (continuesLoading: true, isNetworkConnected: true, isEndOfList: false);
				}
				// This is null when nobody is subscribed, and the provider then receives a null
				// callback.
				GetArticlesCallback onArticlesLoaded = OnArticlesLoaded (hashCode);
				switch (baseSearch) {
				case "tag":
					articlesProvider.GetArticlesByTag (searchValue, onArticlesLoaded, this.InitialPageSize);
					break;
				case "category":
					articlesProvider.GetArticlesByCategory (searchValue, onArticlesLoaded, this.InitialPageSize);
					break;
				case "saved":
					articlesProvider.GetSavedArticles (onArticlesLoaded, this.InitialPageSize);
					break;
				case "unRead":
					// Calls GetArticles with a page of 20 and discards what it returns; only the
					// call that reports continues false triggers the unread query with the real
					// callback.
					articlesProvider.GetArticles ((items, continues) => {
						if (!continues) {
							articlesProvider.GetUnreadArticles (onArticlesLoaded, this.InitialPageSize);
						}
					}, 20, null, true);
					break;
				case "video":
					youTubeProvider.GetVideos (OnVideosLoaded, this.InitialPageSize, null, false);
					break;
				case "main":
					// refresh selects false for GetArticles' last flag, while a plain load passes
					// true.
					if (refresh) {
						articlesProvider.GetArticles (onArticlesLoaded, this.InitialPageSize, null, false);
					} else {
						articlesProvider.GetArticles (onArticlesLoaded, this.InitialPageSize, null, true);
					}
					break;
				case "search":
					articlesProvider.SearchArticles (onArticlesLoaded, this.InitialPageSize, searchValue);
					break;
				}
			} else if (isDetails.HasValue && isDetails.Value) {
				// The copy is a snapshot, so pages loaded into the section list afterwards do not
				// reach the details list unless NextPage is called with isDetails true.
				String detailsHash = detailsTag + hashCode;
				if (!this.listsOfEntites.ContainsKey (detailsHash)) {
					this.listsOfEntites [detailsHash] = new List<CoreEntity> ();
				} else {
					this.listsOfEntites [detailsHash].Clear ();
				}
				if (this.listsOfEntites.ContainsKey (hashCode)) {
					this.listsOfEntites [detailsHash].AddRange (this.listsOfEntites [hashCode]);
				}
			}
		}

		/// <summary>
		/// date is handed unchanged to the provider as the paging point. In details mode the
		/// details list must already exist (through LoadSection with isDetails true or
		/// GetListFromSection), or OnNextPageLoaded's dictionary lookup throws.
		/// </summary>
		public void NextPage (String section, long date, bool? isDetails = false)
		{
			ArticlesProvider articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
			YouTubeApiProvider youTubeProvider = new YouTubeApiProvider ();
			Tuple<String, String> terms = GetSearchTerms (section);
			String baseSearch = terms.Item1;
			String searchValue = terms.Item2;
			String hashCode = GetHashFromSection (section);				
			if (!this.listsOfEntites.ContainsKey (hashCode)) {
				this.listsOfEntites [hashCode] = new List<CoreEntity> ();
			}
			GetArticlesCallback callback = OnNextPageLoaded (hashCode);
			// Swaps the callback so that the page is appended to the details copy instead of the
			// section list.
			if (isDetails.HasValue && isDetails.Value) {
				String detailsHash = detailsTag + hashCode;
				callback = OnNextPageLoaded (detailsHash);
			}
			switch (baseSearch) {
			case "tag":
				articlesProvider.GetArticlesByTag (searchValue, callback, this.pageSize, date);
				break;
			case "category":
				articlesProvider.GetArticlesByCategory (searchValue, callback, this.pageSize, date);
				break;
			case "saved":
				articlesProvider.GetSavedArticles (callback, this.pageSize, date);
				break;
			case "unRead":
				articlesProvider.GetUnreadArticles (callback, this.pageSize, date);
				break;
			case "main":
				articlesProvider.GetArticles (callback, this.pageSize, date, false);
				break;
			case "video":
				// Video pages always go to the "video" list, whatever isDetails says.
				youTubeProvider.GetVideos (OnVideosNextPageLoaded, this.pageSize, date, false);
				break;
			case "search":			
				articlesProvider.SearchArticles (callback, this.pageSize, searchValue, date);
				break;
			}
		}

		public void MarkAllUnreadArticlesAsRead() {
			IArticlesProvider articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
			articlesProvider.MarkAllUnreadArticlesAsRead ();
			Toast.MakeText (Application.Context, "Marcados como leídos", ToastLength.Short).Show ();
		}

		/// <summary>
		/// The toast appears only after the deletion completes; if it throws, the exception reaches
		/// the awaiting caller and no toast is shown.
		/// </summary>
		public async Task DeleteAllSavedArticles() {
			IArticlesProvider articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
			await articlesProvider.DeleteAllSavedArticles ();
			Toast.MakeText (Application.Context, "Eliminados de guardados", ToastLength.Short).Show ();
		}

		/// <summary>
		/// This empties the non-details list for the section.
		/// </summary>
		public void DeleteArticle(String section) {
			if (IsItemsChangedSubscribed ()) {
				List<CoreEntity> listOfEntities = GetListFromSection (section, false);
				listOfEntities.Clear ();
			}
		}

		/// <summary>
		/// This replaces the whole details list with just this article. The section "article" maps
		/// to the key "details-article".
		/// </summary>
		public void AddArticle(String section, Article article) {
			if (IsItemsChangedSubscribed ()) {
				List<CoreEntity> listOfEntities = GetListFromSection (section, true);
				listOfEntities.Clear ();
				listOfEntities.Add (article);
			}
		}

		/// <summary>
		/// Any list whose first entry is an Alert gets a spacer in its place, which matches what
		/// SetStartListSeparator would have inserted.
		/// </summary>
		public void DeleteAlert() {
			if (IsItemsChangedSubscribed ()) {
				foreach (KeyValuePair<string, List<CoreEntity>> keyValuesPair in listsOfEntites) {
					if (keyValuesPair.Value.Count > 0 && keyValuesPair.Value[0] is Alert) {
						keyValuesPair.Value.RemoveAt(0);
						ListSeparator separator =  new ListSeparator {PaddingBottom = 5};
						keyValuesPair.Value.Insert (0, separator);
					}
				}
			}
		}

		/// <summary>
		/// This puts the alert at index 0 of every stored list, including empty ones, after
		/// dropping a leading spacer so that the list does not show both.
		/// </summary>
		public void SetAlert(Alert alert) {
			if (IsItemsChangedSubscribed () && alert != null) {
				foreach (KeyValuePair<string, List<CoreEntity>> keyValuesPair in listsOfEntites) {
					if (keyValuesPair.Value.Count > 0 && keyValuesPair.Value[0] is ListSeparator) {
						keyValuesPair.Value.RemoveAt(0);
					}
					keyValuesPair.Value.Insert (0, alert);
				}
			}
		}

		/// <summary>
		/// For example, "Juegos" gives "tag-juegos", "Inicio" gives "main" because its value is
		/// empty, and an unknown "moto" gives "search-moto".
		/// </summary>
		private string GetHashFromSection (String section)
		{
			Tuple<String, String> terms = GetSearchTerms (section);
			string baseSearch = terms.Item1;
			string searchValue = terms.Item2;
			string hashCode = baseSearch;
			if (!string.IsNullOrEmpty (searchValue)) {
				hashCode = baseSearch + "-" + searchValue;
			}
			return hashCode;
		}

		public readonly String detailsTag = "details-";
		public readonly String singleArticleHash = "article";

		/// <summary>
		/// For example, ("Juegos", true) gives "details-tag-juegos", and ("article", true) gives
		/// "details-article" rather than "details-search-article". A missing key gets a new empty
		/// list, so the result is never null.
		/// </summary>
		public List<CoreEntity> GetListFromSection(string section, bool? isDetails = false) {
			string hashCode = GetHashFromSection (section);

			if (isDetails.HasValue && isDetails.Value) {
				hashCode = detailsTag + hashCode;
				if (singleArticleHash.Equals(section)) {
					hashCode = detailsTag + section;
				}
			}

			if (!this.listsOfEntites.ContainsKey (hashCode)) {
				this.listsOfEntites[hashCode] = new List<CoreEntity> ();
			}
			return this.listsOfEntites [hashCode];
		}

		/// <summary>
		/// Separators, alerts and videos are skipped, so indexes here do not line up with
		/// GetListFromSection's list.
		/// </summary>
		public List<Article> GetArticleListFromSection(string section, bool? isDetails = false) {
			List<CoreEntity> entities = GetListFromSection (section, isDetails);
			List<Article> articles = new List<Article> ();
			foreach (CoreEntity entity in entities) {
				if (entity is Article) {
					articles.Add ((Article)entity);
				}
			}

			return articles;
		}


		private Tuple<String, String> GetSearchTerms (String section)
		{
			String baseSearch = string.Empty;
			String searchValue = string.Empty;
			if (searchTerms.ContainsKey (section)) {	
				baseSearch = searchTerms [section].BaseSearch;
				searchValue = searchTerms [section].SearchValue;
			} else {
				baseSearch = "search";
				searchValue = section;	
			}
			return new Tuple<string, string> (baseSearch, searchValue);
		}

		public event EventHandler<ItemsChangedEventArgs> ItemsChanged;

		/// <summary>
		/// Copying the delegate to a local means a handler removed between the null check and the
		/// call cannot cause a null invocation.
		/// </summary>
		private void RaiseItemsChanged (bool continuesLoading, bool isNetworkConnected, bool isEndOfList) {
			var handler = this.ItemsChanged;
			ItemsChangedEventArgs eventArgs = new ItemsChangedEventArgs (isNetworkConnected, continuesLoading, isEndOfList);
			if (handler != null) {
				handler(this, eventArgs);
			}
		}

		private bool IsItemsChangedSubscribed() {
			return this.ItemsChanged != null;
		}

		public delegate void DataHelperCallback(List<Object> items, bool continuesLoading);

		/// <summary>
		/// The list reference is taken when the callback is created, which requires the key to
		/// exist already; LoadSection creates it first. Null articles means no network: the list is
		/// left as it was, but the event still fires. For example, with InitialPageSize 12, eight
		/// articles and continuesLoading false mark the end of the list.
		/// </summary>
		private GetArticlesCallback OnArticlesLoaded (String hashCode)
		{ 
			if (IsItemsChangedSubscribed ()) {
			List<CoreEntity> items = this.listsOfEntites[hashCode];
				return (articles, continuesLoading) => {
					bool isNetworkConnected = articles != null;
					bool isEndOfList = false;
					if (isNetworkConnected) {
						isEndOfList = !continuesLoading && (articles.Count < this.InitialPageSize); 
						items.Clear ();
						items.AddRange (articles);
						SetStartListSeparator (hashCode);
						SetEndOfListSeparator (isEndOfList, hashCode);
					}
					RaiseItemsChanged(continuesLoading: continuesLoading, isNetworkConnected: isNetworkConnected, isEndOfList: isEndOfList);
				};
			} else {
				return null;
			}
		}

		/// <summary>
		/// Appends instead of replacing, and measures end of list against pageSize: a later page of
		/// 5 items with continuesLoading false ends the list.
		/// </summary>
		private GetArticlesCallback  OnNextPageLoaded(String hashCode) {
			if (IsItemsChangedSubscribed()) {
				List<CoreEntity> items = this.listsOfEntites [hashCode];
				return (articles, continuesLoading) => {
					bool isNetworkConnected = articles != null;
					bool isEndOfList = false;
					if (isNetworkConnected) {
						isEndOfList = !continuesLoading && (articles.Count < this.pageSize);
						items.AddRange (articles);
						SetStartListSeparator (hashCode);
						SetEndOfListSeparator (isEndOfList, hashCode);
					}
					RaiseItemsChanged(continuesLoading: continuesLoading, isNetworkConnected: isNetworkConnected, isEndOfList: isEndOfList);

				};
			} else {
				return null;
			}
		}

		/// <summary>
		/// Creates the "video" list when it is missing, because a next page may arrive before any
		/// first page has been stored.
		/// </summary>
		private void OnVideosNextPageLoaded(List<Video> videos, bool continuesLoading) {
			if (IsItemsChangedSubscribed()) {
				bool isNetworkConnected = videos != null;
				bool isEndOfList = false;
				string hashCode = "video";
				if (!this.listsOfEntites.ContainsKey (hashCode)) {
					this.listsOfEntites["video"] = new List<CoreEntity> ();
				}
				List<CoreEntity> items = this.listsOfEntites ["video"];
				if (isNetworkConnected) {
					isEndOfList = !continuesLoading && (videos.Count < this.pageSize);
					items.AddRange (videos);
					SetStartListSeparator (hashCode);
					SetEndOfListSeparator (isEndOfList, hashCode);
				}
				RaiseItemsChanged(continuesLoading: continuesLoading, isNetworkConnected: isNetworkConnected, isEndOfList: isEndOfList);
			}
		}

		/// <summary>
		/// The hard-coded "video" key equals GetHashFromSection's result for the videos section,
		/// whose search value is empty.
		/// </summary>
		private void OnVideosLoaded(List<Video> videos, bool continuesLoading) {
			if (IsItemsChangedSubscribed()) {
				bool isNetworkConnected = videos != null;
				bool isEndOfList = false;
				string hashCode = "video";
				if (!this.listsOfEntites.ContainsKey (hashCode)) {
					this.listsOfEntites["video"] = new List<CoreEntity> ();
				}
				List<CoreEntity> items = this.listsOfEntites ["video"];
				if (isNetworkConnected) {
					isEndOfList = !continuesLoading && (videos.Count < this.InitialPageSize);
					items.Clear();
					items.AddRange (videos);
					SetStartListSeparator (hashCode);
					SetEndOfListSeparator (isEndOfList, hashCode);
				}
				RaiseItemsChanged(continuesLoading: continuesLoading, isNetworkConnected: isNetworkConnected, isEndOfList: isEndOfList);
			}
		}

		public event EventHandler<AlertChangedEventArgs> AlertChanged;

		private void RaiseAlertChanged(Alert alert) {
			var handler = this.AlertChanged;
			AlertChangedEventArgs eventArgs =  new AlertChangedEventArgs(alert);
			if (handler != null) {
				handler(this, eventArgs);
			}
		}

		/// <summary>
		/// The alert may be null; SetAlert ignores null, but AlertChanged is raised regardless.
		/// </summary>
		public async void GetAlert() {
			IAlertsProvider alertsProvider = new AlertsProvider ();
			Alert alert = await alertsProvider.GetCurrentAlert ();
			RaiseAlertChanged (alert);
		}

		/// <summary>
		/// The check on index 0 means repeated pages add at most one leading spacer, and an alert
		/// at the top suppresses it.
		/// </summary>
		private void SetStartListSeparator (String hashCode) {
			if (IsItemsChangedSubscribed ()) {
				List<CoreEntity> items = this.listsOfEntites[hashCode];
				ListSeparator spacer = new ListSeparator {PaddingBottom = 5};
				if (items.Count > 0 && !(items[0] is Alert) && !(items[0] is ListSeparator)) {
					items.Insert (0, spacer);
				}
			}
		}

		/// <summary>
		/// The spacer and the "EndOfList" event are added only when the last entry is not already a
		/// separator, so a repeated end signal does not duplicate them.
		/// </summary>
		private void SetEndOfListSeparator (bool isEndOfList, String hashCode) {
			if (IsItemsChangedSubscribed ()) {
				if (isEndOfList) {
					List<CoreEntity> items = this.listsOfEntites[hashCode];
					ListSeparator spacer = new ListSeparator {PaddingBottom = 5};
					if (items.Count > 0 && !(items[items.Count - 1] is ListSeparator)) {
						items.Add (spacer);
						ZallatixApplication.SendEvent ("EndOfList", hashCode, ZallatixApplication.VersionName);
					}
				}
			}
		}
		/// <summary>
		/// Removes each delegate in turn, leaving both events null. After this the guarded methods
		/// become no-ops, and callbacks built later are null.
		/// </summary>
		public void UnSubscribeEvents() {
			var handler = this.ItemsChanged;
			if (handler != null) {
				Delegate[] actions = ItemsChanged.GetInvocationList ();
				if (actions != null) {
					foreach(Delegate action in actions) {
						ItemsChanged -= (EventHandler<ItemsChangedEventArgs>)action;
					}
				}
			}
			var alertHandler = this.AlertChanged;
			if (alertHandler != null) {
				Delegate[] actions = AlertChanged.GetInvocationList ();
				if (actions != null) {
					foreach(Delegate action in actions) {
						AlertChanged -= (EventHandler<AlertChangedEventArgs>)action;
					}
				}
			}
		}
	}
}
