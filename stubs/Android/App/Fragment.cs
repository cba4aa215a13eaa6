// Stand-in for Mono.Android (Android.App.Fragment, FragmentManager, FragmentTransaction): platform fragments hosted by their activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Fragment : Java.Lang.Object, IHostedFragment
	{
		readonly FragmentCore core = new FragmentCore();

		public Fragment()
		{
		}

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		FragmentCore IHostedFragment.Core => core;

		public Activity Activity => (Activity)core.Activity;

		/// <summary>
		/// Arguments can be set at any time here, while Android's Fragment throws
		/// IllegalStateException when they are set on a fragment that is already active.
		/// </summary>
		public Bundle Arguments { get; set; }

		public Resources Resources {
			get {
				if (core.Activity == null)
					throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity");
				return core.Activity.Resources;
			}
		}

		public string GetString(int resId)
		{
			return Resources.GetString(resId);
		}

		public bool HasOptionsMenu {
			get { return core.HasMenu; }
			set {
				if (core.HasMenu == value)
					return;
				core.HasMenu = value;
				if (core.State > FragmentCore.None)
					core.Activity.InvalidateOptionsMenu();
			}
		}

		public void StartActivity(Intent intent)
		{
			if (core.Activity == null)
				throw new Java.Lang.IllegalStateException("Fragment " + GetType().Name + " not attached to Activity");
			core.Activity.StartActivity(intent);
		}

		public virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnActivityCreated(Bundle savedInstanceState)
		{
		}

		public virtual void OnResume()
		{
		}

		public virtual void OnPause()
		{
		}

		public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
		}

		public virtual bool OnOptionsItemSelected(IMenuItem item)
		{
			return false;
		}

		Bundle IHostedFragment.HostArguments { get => Arguments; set => Arguments = value; }
		void IHostedFragment.HostCreate(Bundle state) => OnCreate(state);
		View IHostedFragment.HostCreateView(LayoutInflater inflater, ViewGroup container, Bundle state) => OnCreateView(inflater, container, state);
		void IHostedFragment.HostActivityCreated(Bundle state) => OnActivityCreated(state);
		void IHostedFragment.HostResume() => OnResume();
		void IHostedFragment.HostPause() => OnPause();
		void IHostedFragment.HostCreateOptionsMenu(IMenu menu, MenuInflater inflater) => OnCreateOptionsMenu(menu, inflater);
		bool IHostedFragment.HostOptionsItemSelected(IMenuItem item) => OnOptionsItemSelected(item);
	}

	public class FragmentManager : Java.Lang.Object
	{
		internal FragmentManager(FragmentHost host)
		{
			Host = host;
		}

		internal FragmentHost Host { get; private set; }

		public FragmentTransaction BeginTransaction()
		{
			return new FragmentTransaction(Host);
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentHost host;
		readonly List<FragmentHost.Operation> operations = new List<FragmentHost.Operation>();
		bool committed;

		internal FragmentTransaction(FragmentHost host)
		{
			this.host = host;
		}

		/// <summary>
		/// A container id of 0 is accepted here, and AddNow then adds the fragment without putting
		/// its view anywhere; Android's replace throws IllegalArgumentException for it.
		/// </summary>
		public FragmentTransaction Replace(int containerViewId, Fragment fragment)
		{
			if (fragment == null)
				throw new Java.Lang.IllegalArgumentException("Must use non-null fragment");
			operations.Add(new FragmentHost.Operation { Kind = FragmentHost.Kind.Replace, ContainerId = containerViewId, Fragment = fragment });
			return this;
		}

		int Commit(bool allowStateLoss)
		{
			if (committed)
				throw new Java.Lang.IllegalStateException("commit already called");
			committed = true;
			host.Commit(operations, allowStateLoss);
			return -1;
		}

		public int Commit() => Commit(false);

		public int CommitAllowingStateLoss() => Commit(true);
	}
}
