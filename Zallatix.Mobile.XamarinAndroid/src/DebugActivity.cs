/*
 * Builds a read-only text screen of diagnostic values: cache counts from the article and video
 * providers, the installation id, the first run time and the last update time. The screen applies
 * the stored theme before inflating its layout, shows the text built by GetDebugText, and sends an
 * analytics event. The home button closes it.
 */
using System;
using System.Text;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Zallatix.Mobile.Core;
using Zallatix.Mobile.Core.Api;
using Zallatix.Mobile.Core.Providers;
using Zallatix.Mobile.Core.XamarinAndroid.Activities;

namespace Zallatix.Mobile.XamarinAndroid
{
	/// <summary>
	/// Opened by searching "Debug info": the cache counts, the installation id, the first run and
	/// the last update.
	/// </summary>
	[Activity (Label = "Debug info", Theme = "@style/Theme.Zallatix.Light")]
	public class DebugActivity : CoreFragmentActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// The stored style id is applied after base.OnCreate but before SetContentView, so the
			// layout is inflated in that theme; the light theme is used when nothing is stored.
			int currentTheme = CoreSettings.SettingsProvider.GetValue ("Android.Theme", ZallatixApplication.Themes.LightTheme);
			this.SetTheme (currentTheme);

			SetContentView (Resource.Layout.activity_DebugActivity);
			ActionBar.SetDisplayHomeAsUpEnabled (true);

			TextView debugTextView = FindViewById<TextView> (Resource.Id.debugTextView);
			debugTextView.Typeface = ApplicationFonts.robotoLight;
			debugTextView.Text = this.GetDebugText ();

			ZallatixApplication.SendEvent ("Zallatix", "Debug", ZallatixApplication.VersionName);
		}

		private string GetDebugText ()
		{
			var articlesProvider = new ArticlesProvider (ZallatixApplication.Blog);
			var videosProvider = new YouTubeApiProvider ();
			// FirstRun is nullable; an unset value is printed as "-".
			DateTime? firstRun = CoreSettings.FirstRun;

			var text = new StringBuilder ();
			text.AppendLine ("Artículos en caché: " + articlesProvider.GetArticlesCachedCount ());
			text.AppendLine ("Etiquetas en caché: " + articlesProvider.GetTagsCachedCount ());
			text.AppendLine ("Categorías en caché: " + articlesProvider.GetCategoriesCachedCount ());
			text.AppendLine ("Autores en caché: " + articlesProvider.GetAuthorsCachedCount ());
			text.AppendLine ("Relaciones etiqueta-artículo: " + articlesProvider.GetTagArticleRelationsCachedCount ());
			text.AppendLine ("Relaciones categoría-artículo: " + articlesProvider.GetCategoryArticleRelationsCachedCount ());
			text.AppendLine ("Vídeos en caché: " + videosProvider.GetVideosCachedCount ());
			text.AppendLine ("Instalación: " + CoreSettings.InstallationProvider.InstallationId);
			// The "u" format prints universal sortable time such as 2020-01-31 14:05:00Z.
			text.AppendLine ("Primer arranque: " + (firstRun.HasValue ? firstRun.Value.ToString ("u") : "-"));
			// Append rather than AppendLine, so the text ends without a trailing line break.
			text.Append ("Última actualización: " + CoreSettings.LastUpdate.ToString ("u"));
			return text.ToString ();
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// The action bar's up arrow reports the platform Home id and simply finishes this
			// screen.
			if (item.ItemId == Android.Resource.Id.Home) {
				this.Finish ();
				return true;
			}

			return base.OnOptionsItemSelected (item);
		}
	}
}
