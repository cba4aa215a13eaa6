// Stand-in for the fragment machinery of Mono.Android and the support library: adds fragments to their containers and keeps them in step with their activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;

namespace Android.App
{
	/// <summary>What the host calls on a fragment (both the platform and the support fragments).</summary>
	interface IHostedFragment
	{
		FragmentCore Core { get; }
		Bundle HostArguments { get; set; }
		void HostCreate(Bundle state);
		View HostCreateView(LayoutInflater inflater, ViewGroup container, Bundle state);
		void HostActivityCreated(Bundle state);
		void HostResume();
		void HostPause();
		void HostCreateOptionsMenu(IMenu menu, MenuInflater inflater);
		bool HostOptionsItemSelected(IMenuItem item);
	}

	sealed class FragmentCore
	{
		public const int None = 0, Created = 1, ActivityCreated = 2, Started = 3, Resumed = 4;

		public Activity Activity;
		public FragmentHost Host;
		public View View;
		public ViewGroup Container;
		public int ContainerId;
		public int State;
		public bool HasMenu;
		public bool Saved = true;
	}

	sealed class FragmentHost
	{
		readonly Activity activity;
		readonly List<IHostedFragment> added = new List<IHostedFragment>();
		readonly List<List<Operation>> pending = new List<List<Operation>>();

		public FragmentHost(Activity activity, string name)
		{
			this.activity = activity;
			Name = name;
		}

		public string Name { get; private set; }

		public Activity Activity => activity;

		public IReadOnlyList<IHostedFragment> Added => added;

		public bool StateSaved { get; private set; }

		public enum Kind
		{
			Add,
			Replace,
		}

		public sealed class Operation
		{
			public Kind Kind;
			public int ContainerId;
			public IHostedFragment Fragment;
			public Bundle State;
		}

		sealed class SavedFragment
		{
			public Type Type;
			public Bundle Arguments;
			public int ContainerId;
		}

		/// <summary>As on Android, a commit runs on the UI thread after the current work.</summary>
		public void Commit(List<Operation> operations, bool allowStateLoss)
		{
			if (StateSaved && !allowStateLoss)
				throw new Java.Lang.IllegalStateException("Can not perform this action after onSaveInstanceState");
			lock (pending)
				pending.Add(operations);
			Device.Require().Post(() => ExecutePending());
		}

		public bool ExecutePending()
		{
			List<List<Operation>> batch;
			lock (pending) {
				batch = pending.ToList();
				pending.Clear();
			}
			if (!activity.IsCreated)
				return false;
			foreach (var operations in batch)
				foreach (var operation in operations)
					Execute(operation);
			return batch.Count > 0;
		}

		void Execute(Operation operation)
		{
			switch (operation.Kind) {
			case Kind.Replace:
				foreach (var old in added.Where(f => f.Core.ContainerId == operation.ContainerId && f != operation.Fragment).ToList())
					RemoveNow(old);
				if (!added.Contains(operation.Fragment))
					AddNow(operation.Fragment, null, operation.ContainerId, operation.State, true);
				break;
			case Kind.Add:
				AddNow(operation.Fragment, null, operation.ContainerId, operation.State, true);
				break;
			}
		}

		/// <summary>Creates the fragment, puts its view in the container and brings it to its activity's state.</summary>
		public void AddNow(IHostedFragment fragment, ViewGroup container, int containerId, Bundle state, bool saved)
		{
			if (added.Contains(fragment))
				throw new Java.Lang.IllegalStateException("Fragment already added: " + fragment.GetType().Name);
			var core = fragment.Core;
			core.Activity = activity;
			core.Host = this;
			core.ContainerId = containerId;
			core.Saved = saved;
			added.Add(fragment);
			fragment.HostCreate(state);
			core.State = FragmentCore.Created;
			if (container == null && containerId != 0) {
				container = activity.FindViewById(containerId) as ViewGroup;
				if (container == null)
					throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + containerId.ToString("x") + " ("
						+ Device.Require().AppResources.Describe(containerId) + ") for fragment " + fragment.GetType().Name);
			}
			var view = fragment.HostCreateView(activity.LayoutInflater, container, state);
			core.View = view;
			core.Container = container;
			if (view != null && view.Parent == null && container != null)
				container.AddView(view);
			fragment.HostActivityCreated(state);
			core.State = FragmentCore.ActivityCreated;
			if (activity.IsStarted)
				core.State = FragmentCore.Started;
			if (activity.IsResumed) {
				fragment.HostResume();
				core.State = FragmentCore.Resumed;
			}
			activity.InvalidateOptionsMenu();
		}

		public void RemoveNow(IHostedFragment fragment)
		{
			if (!added.Remove(fragment))
				return;
			TearDown(fragment);
			activity.InvalidateOptionsMenu();
		}

		/// <summary>
		/// Only OnPause is called on the way down; unlike Android, no OnStop, OnDestroyView,
		/// OnDestroy or OnDetach runs, since IHostedFragment has none of them.
		/// </summary>
		static void TearDown(IHostedFragment fragment)
		{
			var core = fragment.Core;
			if (core.State >= FragmentCore.Resumed)
				fragment.HostPause();
			if (core.View != null) {
				(core.View.Parent as ViewGroup)?.RemoveView(core.View);
				core.View = null;
			}
			core.State = FragmentCore.None;
			core.Activity = null;
		}

		/// <summary>
		/// DispatchStart and DispatchStop only move the state between ActivityCreated and Started;
		/// no OnStart or OnStop is called on the fragments, unlike Android.
		/// </summary>
		public void DispatchStart()
		{
			StateSaved = false;
			foreach (var fragment in added.Where(f => f.Core.State == FragmentCore.ActivityCreated).ToList())
				fragment.Core.State = FragmentCore.Started;
		}

		public void DispatchResume()
		{
			StateSaved = false;
			foreach (var fragment in added.Where(f => f.Core.State == FragmentCore.Started).ToList()) {
				fragment.HostResume();
				fragment.Core.State = FragmentCore.Resumed;
			}
		}

		public void DispatchPause()
		{
			foreach (var fragment in added.Where(f => f.Core.State == FragmentCore.Resumed).ToList()) {
				fragment.HostPause();
				fragment.Core.State = FragmentCore.Started;
			}
		}

		public void DispatchStop()
		{
			foreach (var fragment in added.Where(f => f.Core.State == FragmentCore.Started).ToList())
				fragment.Core.State = FragmentCore.ActivityCreated;
		}

		public void DispatchDestroy()
		{
			foreach (var fragment in added.ToList()) {
				added.Remove(fragment);
				TearDown(fragment);
			}
		}

		/// <summary>Keeps the type, arguments and container of each added fragment (not the pager's pages).</summary>
		public void Save(Bundle state, string key)
		{
			// Unlike Android, no OnSaveInstanceState is called on the fragments and their view
			// state is not kept, so a restored fragment gets only its arguments back.
			StateSaved = true;
			state.Put(key, added.Where(f => f.Core.Saved).Select(f => new SavedFragment {
				Type = f.GetType(),
				Arguments = f.HostArguments == null ? null : new Bundle(f.HostArguments),
				ContainerId = f.Core.ContainerId,
			}).ToList());
		}

		/// <summary>New instances of the saved fragments are added back, as Android does in the activity's base OnCreate.</summary>
		public void Restore(Bundle state, string key)
		{
			var saved = state == null ? null : state.Get(key) as List<SavedFragment>;
			if (saved == null || saved.Count == 0)
				return;
			var operations = new List<Operation>();
			foreach (var entry in saved) {
				// Non-public constructors are accepted here, where Android needs a public
				// constructor without parameters and throws when a fragment lacks one.
				var fragment = (IHostedFragment)Activator.CreateInstance(entry.Type, true);
				fragment.HostArguments = entry.Arguments;
				operations.Add(new Operation { Kind = Kind.Add, ContainerId = entry.ContainerId, Fragment = fragment, State = state });
			}
			Commit(operations, true);
		}
	}
}
