// Replacement of the support library v4 (Android.Support.V4.App.Fragment, FragmentManager, FragmentTransaction): support fragments hosted by their FragmentActivity, on the platform fragments' hosting.
using System;
using Android.Runtime;

namespace Android.Support.V4.App
{
	public class Fragment : Android.App.Fragment
	{
		public Fragment()
		{
		}

		protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new FragmentActivity Activity => (FragmentActivity)base.Activity;
	}

	public class FragmentManager : Android.App.FragmentManager
	{
		internal FragmentManager(Android.App.FragmentHost host) : base(host)
		{
		}

		public new FragmentTransaction BeginTransaction()
		{
			return new FragmentTransaction(Host);
		}
	}

	public class FragmentTransaction : Android.App.FragmentTransaction
	{
		internal FragmentTransaction(Android.App.FragmentHost host) : base(host)
		{
		}

		public FragmentTransaction Replace(int containerViewId, Fragment fragment)
		{
			base.Replace(containerViewId, fragment);
			return this;
		}
	}
}
