using System;
using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Carried by DataHelper.AlertChanged; a null alert means there is nothing to show.
	/// </summary>
	public class AlertChangedEventArgs : EventArgs {
		public AlertChangedEventArgs(Alert alert) {
			this.Alert = alert;
		}
		public Alert Alert { get; private set; }
	}
}
