// Stand-in for Mono.Android (Android.Graphics, Android.Graphics.Drawables): colours, typefaces from assets and bitmaps as plain data.
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		internal Color(int argb)
		{
			this.argb = argb;
		}

		public static Color White => new Color(unchecked((int)0xffffffff));

		internal int ToArgb() => argb;

		/// <summary>#RRGGBB or #AARRGGBB (and the short forms); anything else throws IllegalArgumentException, as on Android.</summary>
		public static Color ParseColor(string colorString)
		{
			if (colorString != null && colorString.StartsWith("#")) {
				string hex = colorString.Substring(1);
				uint value;
				// The three- and four-digit forms are expanded here, though Android rejects them.
				// Colour names such as "red", which Android accepts, throw here.
				if ((hex.Length == 3 || hex.Length == 4) && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)) {
					string wide = "";
					foreach (char c in hex)
						wide += new string(c, 2);
					hex = wide;
				}
				if (hex.Length == 6 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
					return new Color(unchecked((int)(0xff000000 | value)));
				if (hex.Length == 8 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
					return new Color(unchecked((int)value));
			}
			throw new Java.Lang.IllegalArgumentException("Unknown color: " + colorString);
		}

		public override string ToString() => "#" + ((uint)argb).ToString("x8");
	}

	public class Typeface : Java.Lang.Object
	{
		Typeface(string path)
		{
			Path = path;
		}

		internal string Path { get; private set; }

		/// <summary>Fails when the asset file is missing, as on Android.</summary>
		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			if (!File.Exists(mgr.PathOf(path)))
				throw new Java.Lang.RuntimeException("Font asset not found " + path);
			return new Typeface(path);
		}
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		internal int Width { get; private set; }
		internal int Height { get; private set; }
		internal int? FillColor { get; set; }
		internal string Source { get; set; }

		public static Bitmap CreateBitmap(int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new Java.Lang.IllegalArgumentException("width and height must be > 0");
			return new Bitmap(width, height);
		}

		/// <summary>Decoded image bytes: the size is not read, only where they came from is kept.</summary>
		internal static Bitmap FromBytes(byte[] data, string source)
		{
			return new Bitmap(1, 1) { Source = source + " (" + data.Length + " bytes)" };
		}

		internal string Describe()
		{
			if (Source != null)
				return Source;
			return "bitmap " + Width + "x" + Height + (FillColor.HasValue ? " " + new Color(FillColor.Value) : "");
		}

		public sealed class Config : Java.Lang.Object
		{
			Config()
			{
			}

			public static Config Argb8888 { get; } = new Config();
		}
	}

	public class Canvas : Java.Lang.Object
	{
		readonly Bitmap bitmap;

		public Canvas(Bitmap bitmap)
		{
			this.bitmap = bitmap;
		}

		public void DrawARGB(int a, int r, int g, int b)
		{
			// Only the fill colour is recorded; no pixels are drawn.
			bitmap.FillColor = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff);
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		internal abstract string Describe();
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; private set; }

		internal override string Describe() => Bitmap.Describe();
	}

	/// <summary>A drawable resource by its name (images are not read).</summary>
	sealed class ResourceDrawable : Drawable
	{
		readonly string name;

		public ResourceDrawable(string name)
		{
			this.name = name;
		}

		internal override string Describe() => name;
	}
}
