// Replacement of the image loader (Squareup.Picasso): shows the placeholder, fetches the URL with HttpClient, then shows the bytes or the error image.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Squareup.Picasso
{
	public class Picasso : Java.Lang.Object
	{
		static readonly Picasso singleton = new Picasso();
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly ConditionalWeakTable<ImageView, object> targets = new ConditionalWeakTable<ImageView, object>();

		Picasso()
		{
		}

		public static Picasso With(Context context)
		{
			return singleton;
		}

		/// <summary>A null path shows only the placeholder; an empty one is refused, as the loader does.</summary>
		public RequestCreator Load(string path)
		{
			if (path != null && path.Trim().Length == 0)
				throw new Java.Lang.IllegalArgumentException("Path must not be empty.");
			return new RequestCreator(this, path);
		}

		/// <summary>The newest request for a view wins: an older fetch that ends later is dropped.</summary>
		internal void Into(ImageView target, string url, Func<Drawable> placeholder, Func<Drawable> error)
		{
			var token = new object();
			targets.AddOrUpdate(target, token);
			var shown = placeholder?.Invoke();
			target.SetImageDrawable(shown);
			if (shown != null)
				target.ImageSource = "placeholder " + shown.Describe();
			if (url == null)
				return;
			var device = Device.Require();
			device.BeginWork();
			// Each call fetches the URL again, because unlike Picasso there is no memory or disk
			// cache. A superseded fetch is also left to finish rather than cancelled.
			Task.Run(async () => {
				byte[] bytes = null;
				try {
					if (!device.NetworkAvailable)
						throw new HttpRequestException("No network");
					bytes = await http.GetByteArrayAsync(url).ConfigureAwait(false);
				} catch (Exception) {
					bytes = null;
				}
				device.Post(() => {
					object current;
					if (!targets.TryGetValue(target, out current) || current != token)
						return;
					if (bytes != null) {
						target.SetImageBitmap(Bitmap.FromBytes(bytes, url));
					} else {
						var failed = error?.Invoke();
						target.SetImageDrawable(failed);
						target.ImageSource = "error " + (failed == null ? "(none)" : failed.Describe()) + " for " + url;
					}
				});
				device.EndWork();
			});
		}
	}

	public class RequestCreator : Java.Lang.Object
	{
		readonly Picasso picasso;
		readonly string url;
		Func<Drawable> placeholder;
		Func<Drawable> error;

		internal RequestCreator(Picasso picasso, string url)
		{
			this.picasso = picasso;
			this.url = url;
		}

		public RequestCreator Placeholder(Drawable placeholderDrawable)
		{
			placeholder = () => placeholderDrawable;
			return this;
		}

		public RequestCreator Error(Drawable errorDrawable)
		{
			error = () => errorDrawable;
			return this;
		}

		public void Into(ImageView target)
		{
			// Picasso also throws here when called off the main thread, but this stub never checks
			// the calling thread.
			if (target == null)
				throw new Java.Lang.IllegalArgumentException("Target must not be null.");
			picasso.Into(target, url, placeholder, error);
		}
	}
}
