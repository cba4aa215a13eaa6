// Stand-in for Mono.Android (Android.App.Activity, Application): activities driven through their lifecycle by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public class Application : ContextWrapper
	{
		public Application()
		{
		}

		protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The running app's context.</summary>
		public static Context Context {
			// Throws until the device has launched the app; on Android the application context
			// exists before any app code runs.
			get { return Device.Require().Application ?? throw new InvalidOperationException("The app has not been launched on the device yet."); }
		}

		public virtual void OnCreate()
		{
		}
	}

	public class ActionBar : Java.Lang.Object
	{
		internal ActionBar()
		{
		}

		internal bool HomeAsUp { get; private set; }
		internal string Icon { get; private set; }

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
		{
			HomeAsUp = showHomeAsUp;
		}

		/// <summary>
		/// The flag is ignored here; on Android it decides whether the home icon in the action bar
		/// can be clicked.
		/// </summary>
		public void SetHomeButtonEnabled(bool enabled)
		{
		}

		public void SetIcon(int resId)
		{
			Icon = Device.Require().AppResources.Describe(resId);
		}
	}

	public class Activity : ContextThemeWrapper
	{
		const string FragmentsKey = "android:fragments";

		string title;
		Menu optionsMenu;
		bool menuDirty;
		FragmentManager fragmentManager;
		internal readonly List<FragmentHost> FragmentHosts = new List<FragmentHost>();

		public Activity()
		{
			Init();
		}

		protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Init();
		}

		void Init()
		{
			ActionBar = new ActionBar();
			var attribute = GetType().GetCustomAttribute<ActivityAttribute>(false);
			var device = Device.Current;
			if (attribute != null && device != null) {
				if (attribute.Label != null)
					title = device.AppResources.ResolveText(attribute.Label);
				if (attribute.Theme != null)
					ThemeResId = device.AppResources.ResolveReference(attribute.Theme);
			}
			ContentRoot = new FrameLayout(this) { Id = AndroidIds.Content };
		}

		public Intent Intent { get; set; }

		public string Title {
			get { return title; }
			// Setting only stores the text; Android's setter also calls OnTitleChanged, which this
			// stub lacks.
			set { title = value; }
		}

		public ActionBar ActionBar { get; private set; }

		internal bool IsFinishing { get; set; }

		internal bool IsStarted { get; private set; }
		internal bool IsResumed { get; private set; }
		internal bool IsCreated { get; private set; }
		internal Orientation ConfiguredOrientation { get; set; }
		internal FrameLayout ContentRoot { get; private set; }
		internal Menu OptionsMenu => optionsMenu;

				public ComponentName ComponentName => new ComponentName(GetType());

		public virtual MenuInflater MenuInflater => new MenuInflater(this);

		public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);

		public FragmentManager FragmentManager {
			get {
				if (fragmentManager == null)
					fragmentManager = new FragmentManager(HostFor("android"));
				return fragmentManager;
			}
		}

		internal FragmentHost HostFor(string name)
		{
			var host = FragmentHosts.FirstOrDefault(h => h.Name == name);
			if (host == null) {
				host = new FragmentHost(this, name);
				FragmentHosts.Add(host);
			}
			return host;
		}

		public virtual void SetContentView(int layoutResID)
		{
			ContentRoot.RemoveAllViews();
			LayoutInflater.Inflate(layoutResID, ContentRoot, true);
		}

		public virtual void SetContentView(View view)
		{
			ContentRoot.RemoveAllViews();
			ContentRoot.AddView(view);
		}

		public View FindViewById(int id)
		{
			return ContentRoot.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)ContentRoot.FindViewById(id);
		}

		public void RunOnUiThread(Action action)
		{
			Device.RunOnUi(action);
		}

		public virtual void Finish()
		{
			Device.Finish(this);
		}

		public virtual void Recreate()
		{
			Device.Recreate(this);
		}

		internal void InvalidateOptionsMenu()
		{
			if (menuDirty || optionsMenu == null)
				return;
			menuDirty = true;
			Device.Post(BuildOptionsMenuIfDirty);
		}

		#region Lifecycle (overridden by the app)

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
			if (fragmentManager != null || (savedInstanceState != null && savedInstanceState.ContainsKey(FragmentsKey)))
				FragmentManager.Host.Restore(savedInstanceState, FragmentsKey);
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnPostCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnNewIntent(Intent intent)
		{
		}

		protected virtual void OnSaveInstanceState(Bundle outState)
		{
			if (fragmentManager != null)
				fragmentManager.Host.Save(outState, FragmentsKey);
		}

		public virtual void OnConfigurationChanged(Configuration newConfig)
		{
		}

		public virtual bool OnCreateOptionsMenu(IMenu menu)
		{
			return true;
		}

		public virtual bool OnOptionsItemSelected(IMenuItem item)
		{
			return false;
		}

		public virtual void OnBackPressed()
		{
			// This stub finishes straight away; Android first collapses an expanded action view
			// and pops the fragment back stack, and finishes only when neither applies.
			Finish();
		}

		#endregion

		#region Driven by the device

		internal void PerformCreate(Bundle state)
		{
			IsCreated = true;
			OnCreate(state);
		}

		internal void PerformStart()
		{
			OnStart();
			IsStarted = true;
			foreach (var host in FragmentHosts.ToList())
				host.DispatchStart();
		}

		internal void PerformPostCreate(Bundle state)
		{
			OnPostCreate(state);
		}

		internal void PerformResume()
		{
			OnResume();
			IsResumed = true;
			foreach (var host in FragmentHosts.ToList())
				host.DispatchResume();
		}

		internal void PerformPause()
		{
			foreach (var host in FragmentHosts.ToList())
				host.DispatchPause();
			IsResumed = false;
			OnPause();
		}

		internal void PerformStop()
		{
			foreach (var host in FragmentHosts.ToList())
				host.DispatchStop();
			IsStarted = false;
			OnStop();
		}

		/// <summary>
		/// This stub has no OnDestroy callback, so an app override is never called; Android ends
		/// destruction with onDestroy.
		/// </summary>
		internal void PerformDestroy()
		{
			foreach (var host in FragmentHosts.ToList())
				host.DispatchDestroy();
			IsCreated = false;
		}

		internal void PerformNewIntent(Intent intent)
		{
			OnNewIntent(intent);
		}

		internal void PerformSaveInstanceState(Bundle state)
		{
			OnSaveInstanceState(state);
		}

		/// <summary>The activity's menu, then the menus of its shown fragments that have one.</summary>
		internal void BuildOptionsMenu()
		{
			menuDirty = false;
			var menu = new Menu();
			if (OnCreateOptionsMenu(menu)) {
				foreach (var fragment in ShownFragments().Where(f => f.Core.HasMenu))
					fragment.HostCreateOptionsMenu(menu, MenuInflater);
			}
			optionsMenu = menu;
		}

		internal void BuildOptionsMenuIfDirty()
		{
			if (menuDirty && !IsFinishing && IsCreated)
				BuildOptionsMenu();
		}

		/// <summary>
		/// When neither the activity nor a fragment takes the item, nothing more happens here;
		/// Android then treats home with home-as-up shown as up navigation to the parent activity.
		/// </summary>
		internal void PerformOptionsItemSelected(IMenuItem item)
		{
			if (OnOptionsItemSelected(item))
				return;
			foreach (var fragment in ShownFragments().Where(f => f.Core.HasMenu)) {
				if (fragment.HostOptionsItemSelected(item))
					return;
			}
		}

		/// <summary>The added fragments (with the pager, only its shown page is added).</summary>
		internal IEnumerable<IHostedFragment> ShownFragments()
		{
			return FragmentHosts.SelectMany(h => h.Added).Where(f => f.Core.State >= FragmentCore.Created).ToList();
		}

		#endregion
	}

	public class SearchableInfo : Java.Lang.Object
	{
		internal SearchableInfo(Type activityType)
		{
			ActivityType = activityType;
		}

		internal Type ActivityType { get; private set; }
	}

	public class SearchManager : Java.Lang.Object
	{
		public const string Query = "query";

		internal SearchManager()
		{
		}

		/// <summary>Only an activity that declares the search intent filter and its searchable metadata is searchable.</summary>
		public SearchableInfo GetSearchableInfo(ComponentName componentName)
		{
			var type = componentName.Type;
			bool filter = type.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => f.Actions != null && f.Actions.Contains(Intent.ActionSearch));
			bool metadata = type.GetCustomAttributes<MetaDataAttribute>(false).Any(m => m.Name == "android.app.searchable");
			return filter && metadata ? new SearchableInfo(type) : null;
		}
	}

	/// <summary>Starts a list of intents; with a parent stack, the parents named by PARENT_ACTIVITY come first.</summary>
	public class TaskStackBuilder : Java.Lang.Object
	{
		readonly Context context;
		readonly List<Intent> intents = new List<Intent>();

		TaskStackBuilder(Context context)
		{
			this.context = context;
		}

		public static TaskStackBuilder Create(Context context)
		{
			return new TaskStackBuilder(context);
		}

		public TaskStackBuilder AddNextIntentWithParentStack(Intent nextIntent)
		{
			var parents = new List<Intent>();
			for (var parent = ParentIntent(nextIntent.ComponentType); parent != null; parent = ParentIntent(parent.ComponentType))
				parents.Insert(0, parent);
			intents.AddRange(parents);
			intents.Add(nextIntent);
			return this;
		}

		internal static Intent ParentIntent(Type activityType)
		{
			if (activityType == null)
				return null;
			var metadata = activityType.GetCustomAttributes<MetaDataAttribute>(false).FirstOrDefault(m => m.Name == "android.support.PARENT_ACTIVITY");
			if (metadata == null)
				return null;
			var parent = Device.Require().FindActivityType(metadata.Value)
				?? throw new ActivityNotFoundException("PARENT_ACTIVITY " + metadata.Value + " is not an activity of the app");
			return new Intent { ComponentType = parent };
		}

		/// <summary>
		/// Each intent is started separately, so every activity in the list is created in turn;
		/// Android's StartActivities puts them in a new cleared task and creates only the top one.
		/// </summary>
		public void StartActivities()
		{
			foreach (var intent in intents)
				context.StartActivity(intent);
		}
	}
}
