using System;

using Android.Views;
using Android.Widget;

using Zallatix.Mobile.Core;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Views of an alert: its kind and the title of its article. The same holder serves the list
	/// row and the details screen's header.
	/// </summary>
	public class AlertViewHolder : Java.Lang.Object
	{
		public LinearLayout item;
		public TextView header;
		public TextView title;
		private Alert alert;

		public void Initialize (View view)
		{
			this.item = view.FindViewById<LinearLayout> (Resource.Id.item);
			this.header = view.FindViewById<TextView> (Resource.Id.item_header_text);
			this.title = view.FindViewById<TextView> (Resource.Id.titleTextView);

			this.header.Typeface = ApplicationFonts.robotoMedium;
			this.title.Typeface = ApplicationFonts.robotoRegular;
		}

		public void BindData (Alert alert)
		{
			this.alert = alert;
			this.header.Text = alert.Type == AlertType.Important ? "Importante" : "Última hora";
			this.title.Text = alert.Article.Title;
		}

		/// <summary>
		/// Needs BindData first: the colour follows the kind of the bound alert.
		/// </summary>
		public void SetBackgroundColor ()
		{
			if (this.alert != null && this.alert.Type == AlertType.Important) {
				this.item.SetBackgroundResource (Resource.Color.item_alert_important);
			} else {
				this.item.SetBackgroundResource (Resource.Color.item_alert_last_minutes);
			}
		}

		/// <summary>
		/// The header fills the screen's width, without the list row's margins.
		/// </summary>
		public void RemovePaddings ()
		{
			this.item.SetPadding (0, 0, 0, 0);
		}
	}
}
