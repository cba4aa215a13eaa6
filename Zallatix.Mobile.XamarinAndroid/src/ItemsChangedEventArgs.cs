/*
 * Carries a load result from DataHelper: whether data arrived (network reachable), whether more
 * results are still coming, and whether the list has ended.
 */
using System;
using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class ItemsChangedEventArgs : EventArgs {
		public ItemsChangedEventArgs(bool networkConection, bool continuesLoading, bool endOfList) {
			this.NetworkConection = networkConection;
			this.ContinuesLoading = continuesLoading;
			this.EndOfList = endOfList;
		}
		public bool NetworkConection { get; private set; }
		public bool ContinuesLoading { get; private set; }
		public bool EndOfList { get; private set; }
	}
}
