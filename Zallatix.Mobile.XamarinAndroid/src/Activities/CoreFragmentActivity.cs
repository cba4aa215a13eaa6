using System;

using Android.Support.V4.App;

using Google.Analytics.Tracking;

namespace Zallatix.Mobile.Core.XamarinAndroid.Activities
{
	/// <summary>
	/// Base of the fragment screens: reports each start and stop to analytics, as AboutActivity
	/// does, so the time a screen is visible is recorded.
	/// </summary>
	public abstract class CoreFragmentActivity : FragmentActivity
	{
		protected override void OnStart ()
		{
			base.OnStart ();
			var instance = EasyTracker.GetInstance (this);
			instance.ActivityStart (this);
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			var instance = EasyTracker.GetInstance (this);
			instance.ActivityStop (this);
		}
	}
}
