// Stand-in for Mono.Android (Android.Widget): text, image and layout views, toasts and the search view.
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public partial class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context)
		{
		}

		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public string Text {
			get { return text; }
			set { text = value ?? ""; }
		}

		internal string Hint { get; set; }

		public Typeface Typeface { get; set; }

		internal Color? TextColor { get; private set; }

		public void SetTextColor(Color color)
		{
			TextColor = color;
		}

		public void SetHintTextColor(Color color)
		{
		}

		internal override void DumpDetails(StringBuilder line)
		{
			if (text.Length > 0)
				line.Append(" \"").Append(ScreenDump.Shorten(text)).Append('"');
			else if (!string.IsNullOrEmpty(Hint))
				line.Append(" hint=\"").Append(ScreenDump.Shorten(Hint)).Append('"');
		}
	}

	public partial class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>Where the shown image came from: a resource name, a URL, or a drawn bitmap.</summary>
		internal string ImageSource { get; set; }

		internal void SetImageBitmap(Bitmap bitmap)
		{
			SetImageDrawable(bitmap == null ? null : new BitmapDrawable(bitmap));
		}

		internal void SetImageDrawable(Drawable drawable)
		{
			ImageSource = drawable == null ? null : drawable.Describe();
		}

		internal override void DumpDetails(StringBuilder line)
		{
			if (ImageSource != null)
				line.Append(" src=").Append(ImageSource);
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	/// <summary>A toast is written to the device log when shown.</summary>
	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast(string text)
		{
			this.text = text;
		}

		/// <summary>As on Android, a toast can only be made on the UI thread (a thread with a looper).</summary>
		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			if (!Device.Require().IsUiThread)
				throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()");
			return new Toast(text);
		}

		public void Show()
		{
			Device.Require().AddLog("toast: " + text);
		}
	}

	/// <summary>
	/// The search box of the action bar: a plate with the query text inside (the platform ids search_plate and
	/// search_src_text). A submitted query goes to the searchable activity.
	/// </summary>
	public class SearchView : LinearLayout
	{
		public SearchView(Context context) : base(context)
		{
			var plate = new LinearLayout(context) { Id = AndroidIds.SearchPlate };
			plate.AddView(new TextView(context) { Id = AndroidIds.SearchSourceText });
			AddView(plate);
		}

		internal Type SearchableComponent { get; private set; }

		public void SetSearchableInfo(SearchableInfo searchable)
		{
			SearchableComponent = searchable == null ? null : searchable.ActivityType;
		}
	}
}
