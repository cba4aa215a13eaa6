using System;

using Android.Views;
using Android.Widget;

using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// The empty spacer row at the top of a list and after its last page.
	/// </summary>
	public class ListSeparatorViewHolder : Java.Lang.Object
	{
		public LinearLayout item;

		public void Initialize (View view)
		{
			this.item = view.FindViewById<LinearLayout> (Resource.Id.list_separator);
		}

		public void BindData (ListSeparator separator)
		{
			this.item.SetPadding (0, 0, 0, separator.PaddingBottom);
		}
	}
}
