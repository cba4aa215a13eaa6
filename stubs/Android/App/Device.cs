// Stand-in for an Android device running the app: the UI thread, the activity stack, the shown dialog, the log and the typed taps.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	/// <summary>
	/// One device with one installed app (the assembly that holds the [Application] class and the Resource class).
	/// Launch starts it; Execute runs one typed tap and waits until the UI thread is quiet.
	/// </summary>
	public sealed class Device : IDisposable
	{
		const int QuietMillis = 300;
		const int IdleLimitMillis = 15000;
		internal const int ScreenShort = 1080;
		internal const int ScreenLong = 1920;

		static Device current;

		readonly UiLoop loop;
		readonly ActivityListener httpListener;
		readonly object executeGate = new object();
		readonly List<string> log = new List<string>();
		readonly List<Activity> stack = new List<Activity>();
		readonly List<AlertDialog> dialogs = new List<AlertDialog>();
		readonly Dictionary<string, SharedPreferencesStore> preferences = new Dictionary<string, SharedPreferencesStore>();
		List<string> tapErrors;
		int shownLog;
		int workInFlight;

		public Device(Assembly appAssembly, string dataDirectory)
		{
			if (appAssembly == null)
				throw new ArgumentNullException(nameof(appAssembly));
			AppAssembly = appAssembly;
			AppFolder = Path.GetDirectoryName(appAssembly.Location);
			DataDirectory = Path.GetFullPath(dataDirectory);
			Directory.CreateDirectory(DataDirectory);
			NetworkAvailable = true;
			Orientation = Orientation.Portrait;
			AppResources = new AppResources(appAssembly, AppFolder);
			Resources = new Resources(this);
			ReadManifest();
			loop = new UiLoop(ReportError);
			httpListener = new ActivityListener {
				ShouldListenTo = source => source.Name == "System.Net.Http",
				Sample = (ref ActivityCreationOptions<ActivityContext> options) => ActivitySamplingResult.PropagationData,
				ActivityStarted = activity => BeginWork(),
				ActivityStopped = activity => EndWork(),
			};
			ActivitySource.AddActivityListener(httpListener);
			current = this;
		}

		public static Device Current {
			get { return current; }
		}

		public string DataDirectory { get; private set; }

		public bool NetworkAvailable { get; set; }

		public Activity TopActivity {
			get { lock (stack) return stack.Count == 0 ? null : stack[stack.Count - 1]; }
		}

		/// <summary>Toasts, analytics events, outside intents, dialogs shown and errors, in order.</summary>
		public IList<string> Log {
			get { lock (log) return log.ToList(); }
		}

		internal Assembly AppAssembly { get; private set; }
		internal string AppFolder { get; private set; }
		internal AppResources AppResources { get; private set; }
		internal Resources Resources { get; private set; }
		internal string PackageName { get; private set; }
		internal string VersionName { get; private set; }
		internal Application Application { get; private set; }
		internal Orientation Orientation { get; private set; }
		internal bool IsUiThread => loop.IsUiThread;

		internal static Device Require()
		{
			return current ?? throw new InvalidOperationException("No Android device is running: create an Android.App.Device first.");
		}

		/// <summary>The app: the device's assembly, or else the loaded assembly that holds an [Application] class.</summary>
		internal static Assembly FindAppAssembly()
		{
			if (current != null)
				return current.AppAssembly;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				if (assembly.IsDynamic)
					continue;
				Type[] types;
				try {
					types = assembly.GetTypes();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types.Where(t => t != null).ToArray();
				}
				if (types.Any(t => t.IsDefined(typeof(ApplicationAttribute), false)))
					return assembly;
			}
			return null;
		}

		void ReadManifest()
		{
			PackageName = AppAssembly.GetName().Name.ToLowerInvariant();
			// Without Properties/AndroidManifest.xml beside the assembly, the app reports version
			// 1.0 and its lower-cased assembly name as package; a real device reads both from the
			// installed manifest.
			VersionName = "1.0";
			string path = Path.Combine(AppFolder, "Properties", "AndroidManifest.xml");
			if (!File.Exists(path))
				return;
			var root = System.Xml.Linq.XDocument.Load(path).Root;
			System.Xml.Linq.XNamespace android = AppResources.AndroidNamespace;
			PackageName = (string)root.Attribute("package") ?? PackageName;
			VersionName = (string)root.Attribute(android + "versionName") ?? VersionName;
		}

		#region UI thread

		internal void Post(Action action)
		{
			loop.Enqueue(action);
		}

		internal void PostDelayed(Action action, long delayMillis)
		{
			loop.EnqueueDelayed(action, delayMillis);
		}

		/// <summary>Runs now on the UI thread, or posts it from any other thread.</summary>
		internal void RunOnUi(Action action)
		{
			if (loop.IsUiThread)
				action();
			else
				loop.Enqueue(action);
		}

		/// <summary>
		/// Work off the UI thread that the idle wait must see: every HTTP request of the process (heard through
		/// .NET's own System.Net.Http activities) and the image loader's fetches.
		/// </summary>
		internal void BeginWork()
		{
			Interlocked.Increment(ref workInFlight);
			loop.Touch();
		}

		internal void EndWork()
		{
			Interlocked.Decrement(ref workInFlight);
			loop.Touch();
		}

		/// <summary>Waits until nothing is queued or in flight and nothing was posted for a short while.</summary>
		internal bool WaitIdle()
		{
			if (loop.IsUiThread)
				throw new InvalidOperationException("WaitIdle cannot run on the UI thread.");
			var clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < IdleLimitMillis) {
				if (loop.Pending == 0 && Volatile.Read(ref workInFlight) == 0 && loop.MillisecondsSinceLastTick >= QuietMillis)
					return true;
				Thread.Sleep(15);
			}
			return false;
		}

		internal void AddLog(string line)
		{
			lock (log)
				log.Add(line);
		}

		internal void ReportError(Exception e)
		{
			while ((e is TargetInvocationException || e is AggregateException || e is TypeInitializationException) && e.InnerException != null)
				e = e.InnerException;
			string line = "error: " + e.GetType().Name + ": " + e.Message;
			var frame = new StackTrace(e, false).GetFrames()?.FirstOrDefault(f => f.GetMethod()?.DeclaringType?.Assembly == AppAssembly);
			if (frame != null)
				line += " (at " + frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name + ")";
			AddLog(line);
			var errors = tapErrors;
			if (errors != null) {
				lock (errors)
					errors.Add(line);
			} else {
				Console.Error.WriteLine(line);
			}
		}

		#endregion

		#region Start

		/// <summary>Creates the [Application] class, runs its OnCreate, starts the launcher activity and waits until idle.</summary>
		public void Launch()
		{
			RunTapAction(() => {
				CreateApplication();
				var launcher = ActivityTypes.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
				if (launcher == null)
					throw new InvalidOperationException("The app has no activity with MainLauncher = true.");
				var intent = new Intent(Intent.ActionMain);
				intent.ComponentType = launcher;
				StartActivityNow(intent);
				return "";
			});
			WaitIdle();
		}

		void CreateApplication()
		{
			if (Application != null)
				return;
			var type = AppAssembly.GetTypes().FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute), false) && typeof(Application).IsAssignableFrom(t));
			Application app;
			if (type == null) {
				app = new Application();
			} else {
				var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				var jniCtor = type.GetConstructor(flags, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
				app = jniCtor != null
					? (Application)jniCtor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
					: (Application)Activator.CreateInstance(type, true);
			}
			Application = app;
			app.OnCreate();
		}

		internal IEnumerable<Type> ActivityTypes {
			get {
				return AppAssembly.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract && t.IsDefined(typeof(ActivityAttribute), false));
			}
		}

		internal Type FindActivityType(string javaOrManagedName)
		{
			return ActivityTypes.FirstOrDefault(t => string.Equals(t.FullName, javaOrManagedName, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(t.Name, javaOrManagedName, StringComparison.Ordinal));
		}

		Type SearchableActivityType {
			get {
				return ActivityTypes.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => f.Actions != null && f.Actions.Contains(Intent.ActionSearch)));
			}
		}

		internal static LaunchMode LaunchModeOf(Type type)
		{
			var attribute = type.GetCustomAttribute<ActivityAttribute>(false);
			return attribute == null ? LaunchMode.Multiple : attribute.LaunchMode;
		}

		/// <summary>
		/// Only the Orientation flag is checked; on current Android an app must also declare
		/// ScreenSize, or rotation still recreates the activity.
		/// </summary>
		static bool HandlesOrientation(Activity activity)
		{
			var attribute = activity.GetType().GetCustomAttribute<ActivityAttribute>(false);
			return attribute != null && (attribute.ConfigurationChanges & ConfigChanges.Orientation) != 0;
		}

		#endregion

		#region Activity stack

		/// <summary>As on Android, a start is delivered after the caller's code returns.</summary>
		internal void StartActivity(Intent intent)
		{
			if (intent == null)
				throw new ArgumentNullException(nameof(intent));
			var copy = new Intent(intent);
			loop.Enqueue(() => StartActivityNow(copy));
		}

		Type ResolveActivity(Intent intent)
		{
			if (intent.ComponentType != null)
				return intent.ComponentType;
			if (intent.Action == Intent.ActionSearch)
				return SearchableActivityType;
			if (intent.Action == Intent.ActionMain && intent.Data == null)
				return ActivityTypes.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
			return null;
		}

		void StartActivityNow(Intent intent)
		{
			var type = ResolveActivity(intent);
			if (type == null) {
				// An intent that matches no activity of the app is only logged; on Android another
				// app may take it, or StartActivity throws ActivityNotFoundException when none
				// can.
				AddLog("intent: " + intent.Describe());
				return;
			}
			if (!typeof(Activity).IsAssignableFrom(type))
				throw new ActivityNotFoundException("No activity " + type.FullName);
			// Only SingleTop is honoured: SingleTask and SingleInstance activities get a new
			// instance on each start, like Multiple, whereas Android brings back an existing
			// instance of such an activity.
			bool singleTop = LaunchModeOf(type) == LaunchMode.SingleTop || (intent.Flags & ActivityFlags.SingleTop) != 0;

			if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				int index;
				lock (stack)
					index = stack.FindLastIndex(a => a.GetType() == type);
				if (index >= 0) {
					while (stack.Count - 1 > index)
						DestroyTop();
					var target = stack[index];
					if (singleTop) {
						DeliverNewIntent(target, intent);
						return;
					}
					DestroyTop();
				}
			}

			var top = TopActivity;
			if (top != null && top.GetType() == type && singleTop && !top.IsFinishing) {
				DeliverNewIntent(top, intent);
				return;
			}

			var activity = (Activity)Activator.CreateInstance(type, true);
			activity.Intent = intent;
			if (top != null && top.IsResumed)
				top.PerformPause();
			lock (stack)
				stack.Add(activity);
			BringUp(activity, null);
			if (top != null && top.IsStarted)
				top.PerformStop();
		}

		/// <summary>
		/// The saved state reaches OnCreate and OnPostCreate only; Android also calls
		/// OnRestoreInstanceState between OnStart and OnPostCreate, and this stub has no such hook.
		/// </summary>
		void BringUp(Activity activity, Bundle state)
		{
			activity.ConfiguredOrientation = Orientation;
			activity.PerformCreate(state);
			activity.PerformStart();
			activity.PerformPostCreate(state);
			activity.PerformResume();
			activity.BuildOptionsMenu();
		}

		void DeliverNewIntent(Activity activity, Intent intent)
		{
			if (activity.ConfiguredOrientation != Orientation && !HandlesOrientation(activity)) {
				int index;
				lock (stack)
					index = stack.IndexOf(activity);
				RecreateNow(activity);
				lock (stack)
					activity = stack[index];
			}
			if (activity.IsResumed)
				activity.PerformPause();
			if (!activity.IsStarted)
				activity.PerformStart();
			activity.PerformNewIntent(intent);
			activity.PerformResume();
		}

		void DestroyTop()
		{
			Activity top;
			lock (stack) {
				top = stack[stack.Count - 1];
				stack.RemoveAt(stack.Count - 1);
			}
			if (top.IsResumed)
				top.PerformPause();
			if (top.IsStarted)
				top.PerformStop();
			top.PerformDestroy();
		}

		internal void Finish(Activity activity)
		{
			activity.IsFinishing = true;
			loop.Enqueue(() => FinishNow(activity));
		}

		void FinishNow(Activity activity)
		{
			int index;
			lock (stack)
				index = stack.IndexOf(activity);
			if (index < 0)
				return;
			bool wasTop = index == stack.Count - 1;
			if (activity.IsResumed)
				activity.PerformPause();
			lock (stack)
				stack.RemoveAt(index);
			if (wasTop && stack.Count > 0)
				ComeBack(TopActivity);
			if (activity.IsStarted)
				activity.PerformStop();
			activity.PerformDestroy();
			if (stack.Count == 0)
				AddLog("app: closed (no activity left)");
		}

		/// <summary>An activity shown again: it restarts, or is recreated if the orientation changed meanwhile.</summary>
		void ComeBack(Activity activity)
		{
			if (activity.ConfiguredOrientation != Orientation && !HandlesOrientation(activity)) {
				RecreateNow(activity);
				return;
			}
			// Android calls OnRestart before OnStart when a stopped activity comes back; this stub
			// has no OnRestart, so the activity goes straight to start and resume.
			activity.PerformStart();
			activity.PerformResume();
			if (activity.ConfiguredOrientation != Orientation) {
				activity.ConfiguredOrientation = Orientation;
				activity.OnConfigurationChanged(Resources.Configuration);
			}
		}

		internal void Recreate(Activity activity)
		{
			loop.Enqueue(() => RecreateNow(activity));
		}

		void RecreateNow(Activity activity)
		{
			int index;
			lock (stack)
				index = stack.IndexOf(activity);
			if (index < 0)
				return;
			bool isTop = index == stack.Count - 1;
			var state = new Bundle();
			activity.PerformSaveInstanceState(state);
			if (activity.IsResumed)
				activity.PerformPause();
			if (activity.IsStarted)
				activity.PerformStop();
			activity.PerformDestroy();
			var fresh = (Activity)Activator.CreateInstance(activity.GetType(), true);
			fresh.Intent = activity.Intent;
			lock (stack)
				stack[index] = fresh;
			if (isTop) {
				BringUp(fresh, state);
			} else {
				fresh.ConfiguredOrientation = Orientation;
				fresh.PerformCreate(state);
				fresh.PerformStart();
				fresh.PerformPostCreate(state);
				fresh.PerformStop();
			}
		}

		internal IEnumerable<Activity> Activities {
			get { lock (stack) return stack.ToList(); }
		}

		#endregion

		#region Dialogs and preferences

		internal void ShowDialog(AlertDialog dialog)
		{
			dialogs.Remove(dialog);
			dialogs.Add(dialog);
			AddLog("dialog: " + dialog.Describe());
		}

		internal void DismissDialog(AlertDialog dialog)
		{
			dialogs.Remove(dialog);
		}

		internal AlertDialog ShownDialog => dialogs.Count == 0 ? null : dialogs[dialogs.Count - 1];

		internal SharedPreferencesStore GetPreferences(string name)
		{
			lock (preferences) {
				SharedPreferencesStore store;
				if (!preferences.TryGetValue(name, out store)) {
					store = new SharedPreferencesStore(this, Path.Combine(DataDirectory, "shared_prefs", name + ".xml"));
					preferences[name] = store;
				}
				return store;
			}
		}

		internal SharedPreferencesStore DefaultPreferences => GetPreferences(PackageName + "_preferences");

		#endregion

		#region Taps

		/// <summary>Runs one typed tap, waits until idle and gives what it printed.</summary>
		public string Execute(string line)
		{
			if (loop.IsUiThread)
				throw new InvalidOperationException("Taps come from outside the UI thread.");
			lock (executeGate) {
				var errors = new List<string>();
				tapErrors = errors;
				string text;
				try {
					text = RunTap(line ?? "");
				} finally {
					tapErrors = null;
				}
				var result = new StringBuilder(text);
				lock (errors) {
					foreach (var error in errors) {
						if (result.Length > 0 && result[result.Length - 1] != '\n')
							result.Append('\n');
						result.Append(error);
					}
				}
				return result.ToString().TrimEnd('\n');
			}
		}

		/// <summary>Reads taps one a line until "quit" or the end, printing each tap's text.</summary>
		public void Run(TextReader input, TextWriter output)
		{
			string line;
			while ((line = input.ReadLine()) != null) {
				line = line.Trim();
				if (line.Length == 0)
					continue;
				if (line == "quit")
					break;
				string text = Execute(line);
				if (text.Length > 0)
					output.WriteLine(text);
				output.Flush();
			}
		}

		string RunTap(string line)
		{
			var words = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return "";
			string command = words[0];
			string rest = words.Length > 1 ? words[1].Trim() : "";
			switch (command) {
			case "quit":
				return "";
			case "wait":
				WaitIdle();
				return "";
			case "screen":
				WaitIdle();
				return loop.Invoke(() => new ScreenDump(this).Write(ConsumeLog()));
			case "network":
				if (rest != "on" && rest != "off")
					return "error: network on|off";
				NetworkAvailable = rest == "on";
				return "";
			}
			Func<string> action;
			switch (command) {
			case "tap":
				action = () => TapView(rest);
				break;
			case "item":
				action = () => TapItem(rest);
				break;
			case "menu":
				action = () => TapMenu(rest);
				break;
			case "search":
				action = () => TapSearch(rest);
				break;
			case "dialog":
				action = () => TapDialog(rest);
				break;
			case "swipe":
				action = () => TapSwipe(rest);
				break;
			case "scroll":
				action = () => TapScroll(rest);
				break;
			case "pull":
				action = () => TapPull(rest);
				break;
			case "pref":
				action = () => TapPreference(rest);
				break;
			case "back":
				action = TapBack;
				break;
			case "rotate":
				action = TapRotate;
				break;
			default:
				return "error: unknown tap '" + command + "' (screen, tap, item, menu, search, dialog, swipe, scroll, pull, pref, back, rotate, network, wait, quit)";
			}
			if (command != "dialog" && command != "back" && command != "rotate")
				action = Modal(action);
			string text = RunTapAction(action);
			WaitIdle();
			return text;
		}

		/// <summary>A shown dialog is modal: the screen under it takes no taps until it is answered or dismissed with back.</summary>
		Func<string> Modal(Func<string> action)
		{
			return () => {
				var dialog = ShownDialog;
				if (dialog != null)
					throw new TapException("a dialog is shown (" + dialog.Describe() + "): answer it with dialog positive|negative, or back");
				return action();
			};
		}

		string RunTapAction(Func<string> action)
		{
			try {
				return loop.Invoke(action);
			} catch (TapException e) {
				return "error: " + e.Message;
			} catch (Exception e) {
				ReportError(e);
				return "";
			}
		}

		IEnumerable<string> ConsumeLog()
		{
			lock (log) {
				var lines = log.Skip(shownLog).ToList();
				shownLog = log.Count;
				return lines;
			}
		}

		sealed class TapException : Exception
		{
			public TapException(string message) : base(message)
			{
			}
		}

		Activity RequireTop()
		{
			return TopActivity ?? throw new TapException("no activity is shown");
		}

		int RequireId(string name)
		{
			int id = AppResources.GetIdentifier(name, "id");
			if (id == 0)
				throw new TapException("unknown id '" + name + "'");
			return id;
		}

		T FindOnScreen<T>(string idName) where T : View
		{
			var top = RequireTop();
			int id = RequireId(idName);
			var found = ScreenDump.VisibleViews(top.ContentRoot).FirstOrDefault(v => v.Id == id)
				?? top.ContentRoot.FindViewById(id);
			if (found == null)
				throw new TapException("no view @" + idName + " on " + top.GetType().Name);
			if (!(found is T))
				throw new TapException("@" + idName + " is a " + found.GetType().Name + ", not a " + typeof(T).Name);
			return (T)found;
		}

		static int ParseNumber(string text, string usage)
		{
			int value;
			if (!int.TryParse(text, out value))
				throw new TapException(usage);
			return value;
		}

		string TapView(string idName)
		{
			if (idName.Length == 0)
				throw new TapException("tap <id>");
			var view = FindOnScreen<View>(idName);
			if (!view.PerformClick())
				return "(no click handler on @" + idName + ")";
			return "";
		}

		string TapItem(string rest)
		{
			var parts = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
				throw new TapException("item <list-id> <n>");
			var list = FindOnScreen<AdapterView>(parts[0]);
			int position = ParseNumber(parts[1], "item <list-id> <n>");
			list.LayoutNow();
			if (position < 0 || position >= list.ItemCount)
				throw new TapException("@" + parts[0] + " has " + list.ItemCount + " rows, no row " + position);
			list.PerformItemClick(position);
			return "";
		}

		string TapMenu(string itemName)
		{
			var top = RequireTop();
			if (itemName.Length == 0)
				throw new TapException("menu <item-id>|home");
			top.BuildOptionsMenuIfDirty();
			IMenuItem item;
			if (itemName == "home") {
				item = new MenuItem(Android.Resource.Id.Home, "home");
			} else {
				int id = RequireId(itemName);
				item = top.OptionsMenu?.FindItem(id);
				if (item == null || !((MenuItem)item).IsVisible)
					throw new TapException("no menu item @" + itemName + " on " + top.GetType().Name);
			}
			top.PerformOptionsItemSelected(item);
			return "";
		}

		string TapSearch(string query)
		{
			var top = RequireTop();
			top.BuildOptionsMenuIfDirty();
			var searchView = top.OptionsMenu?.Items.Select(i => i.ActionView).OfType<SearchView>().FirstOrDefault()
				?? ScreenDump.VisibleViews(top.ContentRoot).OfType<SearchView>().FirstOrDefault();
			if (searchView == null)
				throw new TapException("no search box on " + top.GetType().Name);
			var searchable = searchView.SearchableComponent;
			if (searchable == null)
				throw new TapException("the search box of " + top.GetType().Name + " has no searchable activity");
			var intent = new Intent(Intent.ActionSearch);
			intent.ComponentType = searchable;
			intent.PutExtra(SearchManager.Query, query);
			StartActivityNow(intent);
			return "";
		}

		string TapDialog(string which)
		{
			var dialog = ShownDialog ?? throw new TapException("no dialog is shown");
			switch (which) {
			case "positive":
				dialog.Press(DialogButtonType.Positive);
				break;
			case "negative":
				dialog.Press(DialogButtonType.Negative);
				break;
			case "neutral":
				dialog.Press(DialogButtonType.Neutral);
				break;
			default:
				throw new TapException("dialog positive|negative");
			}
			return "";
		}

		string TapSwipe(string rest)
		{
			var top = RequireTop();
			var pager = ScreenDump.VisibleViews(top.ContentRoot).OfType<Android.Support.V4.View.ViewPager>().FirstOrDefault()
				?? throw new TapException("no pager on " + top.GetType().Name);
			if (rest.Length == 0)
				throw new TapException("swipe <page>|+1|-1");
			int target = ParseNumber(rest, "swipe <page>|+1|-1");
			if (rest.StartsWith("+") || rest.StartsWith("-"))
				target += pager.CurrentItem;
			int count = pager.Adapter == null ? 0 : pager.Adapter.Count;
			if (target < 0 || target >= count)
				throw new TapException("the pager has " + count + " pages, no page " + target);
			pager.SwipeTo(target);
			return "";
		}

		string TapScroll(string rest)
		{
			var parts = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
				throw new TapException("scroll <list-id> <last-visible-row>");
			var list = FindOnScreen<AbsListView>(parts[0]);
			list.LayoutNow();
			list.ScrollTo(ParseNumber(parts[1], "scroll <list-id> <last-visible-row>"));
			return "";
		}

		string TapPull(string idName)
		{
			var view = FindOnScreen<View>(idName);
			var refresher = view as Android.Support.V4.Widget.SwipeRefreshLayout;
			for (var parent = view.Parent as View; refresher == null && parent != null; parent = parent.Parent as View)
				refresher = parent as Android.Support.V4.Widget.SwipeRefreshLayout;
			if (refresher == null)
				throw new TapException("@" + idName + " is not in a pull-to-refresh layout");
			refresher.PerformPull();
			return "";
		}

		string TapPreference(string rest)
		{
			var parts = rest.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
				throw new TapException("pref <key> <value>");
			var top = RequireTop();
			var preference = top.ShownFragments().OfType<Android.Preferences.PreferenceFragment>()
				.Select(f => f.FindPreference(parts[0])).FirstOrDefault(p => p != null);
			var store = DefaultPreferences;
			if (preference != null) {
				preference.ChangeByUser(parts[1]);
			} else {
				store.EditTyped().PutTyped(parts[0], store.Convert(parts[0], parts[1], null)).Commit();
			}
			return "";
		}

		string TapBack()
		{
			var dialog = ShownDialog;
			if (dialog != null) {
				dialog.Cancel();
				return "";
			}
			var top = RequireTop();
			var drawer = ScreenDump.VisibleViews(top.ContentRoot).OfType<Android.Support.V4.Widget.DrawerLayout>().FirstOrDefault(d => d.OpenDrawerView != null);
			if (drawer != null) {
				drawer.CloseDrawer(drawer.OpenDrawerView);
				return "";
			}
			top.OnBackPressed();
			return "";
		}

		string TapRotate()
		{
			Orientation = Orientation == Orientation.Portrait ? Orientation.Landscape : Orientation.Portrait;
			var top = TopActivity;
			if (top == null)
				return "";
			if (HandlesOrientation(top)) {
				top.ConfiguredOrientation = Orientation;
				top.OnConfigurationChanged(Resources.Configuration);
			} else {
				RecreateNow(top);
			}
			return "";
		}

		#endregion

		public void Dispose()
		{
			try {
				loop.Invoke(() => {
					while (stack.Count > 0)
						DestroyTop();
					return 0;
				});
			} catch (Exception e) {
				AddLog("error: " + e.GetType().Name + ": " + e.Message);
			}
			httpListener.Dispose();
			loop.Dispose();
			if (current == this)
				current = null;
		}
	}
}
