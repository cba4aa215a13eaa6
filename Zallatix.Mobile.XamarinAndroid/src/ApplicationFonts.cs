/*
 * Holds eight Roboto typefaces that are loaded from the app's assets and shared as static fields,
 * so activities and adapters can restyle text views without reloading files. The static
 * constructor runs on first access to any field and loads all eight files at that point through
 * Application.Context, which must already be available.
 */
using Android.Graphics;
using Android.App;

namespace Zallatix.Mobile.XamarinAndroid
{
	public class ApplicationFonts
	{
		public static readonly Typeface robotoLight;
		public static readonly Typeface robotoLightItalic;
		public static readonly Typeface robotoRegular;
		public static readonly Typeface robotoItalic;
		public static readonly Typeface robotoMedium;
		public static readonly Typeface robotoMediumItalic;
		public static readonly Typeface robotoBold;
		public static readonly Typeface robotoBoldItalic;

		static ApplicationFonts ()
		{
			// Paths are relative to the assets folder, so each file must exist under assets/fonts.
			robotoLight = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-Light.ttf");
			robotoLightItalic = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-LightItalic.ttf");
			robotoRegular = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-Regular.ttf");
			robotoItalic = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-Italic.ttf");
			robotoMedium = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-Medium.ttf");
			robotoMediumItalic = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-MediumItalic.ttf");
			robotoBold = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-Bold.ttf");
			robotoBoldItalic = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/Roboto-BoldItalic.ttf");
		}

	}
}
