using System.Collections.Concurrent;
using System.Linq;
using Android.Support.V4.View;
using Android.Views;
using Xunit;
using Zallatix.Mobile.Core;
using Zallatix.Mobile.XamarinAndroid;
using Zallatix.Mobile.XamarinAndroid.Helpers;

namespace Zallatix.Tests
{
	/// <summary>
	/// The rules the screens rest on, through the app's own classes: the data helper's lists (on a launched
	/// app, since it reads the app's resources, with the API server) and the pager's page transformers.
	/// </summary>
	[Collection("api")]
	public class AppRulesTests
	{
		readonly ApiServerFixture api;

		public AppRulesTests(ApiServerFixture api)
		{
			this.api = api;
		}

		/// <summary>A data helper of its own whose finished loads (continuesLoading false) are queued.</summary>
		static DataHelper Helper(BlockingCollection<ItemsChangedEventArgs> loads)
		{
			var helper = new DataHelper();
			helper.ItemsChanged += (sender, args) =>
			{
				if (!args.ContinuesLoading)
				{
					loads.Add(args);
				}
			};
			return helper;
		}

		static ItemsChangedEventArgs Next(BlockingCollection<ItemsChangedEventArgs> loads)
		{
			ItemsChangedEventArgs args;
			Assert.True(loads.TryTake(out args, 10000), "no load answered");
			Assert.True(args.NetworkConection);
			return args;
		}

		[Fact]
		public void Sections_WithEqualValues_ShareOneList()
		{
			using (new AppDevice(api))
			{
				var loads = new BlockingCollection<ItemsChangedEventArgs>();
				var helper = Helper(loads);
				var apps = helper.GetListFromSection("Aplicaciones");

				Assert.Same(apps, helper.GetListFromSection("Samsung"));
				Assert.NotSame(apps, helper.GetListFromSection("Sony"));
				Assert.NotSame(apps, helper.GetListFromSection("Aplicaciones", true));

				helper.LoadSection("Samsung", false);
				Next(loads);
				Assert.Equal(12, apps.OfType<Article>().Count());
			}
		}

		[Fact]
		public void Lists_StartWithASeparator_AndEndWithOneOnlyOnceTheEndIsReached()
		{
			using (new AppDevice(api))
			{
				var loads = new BlockingCollection<ItemsChangedEventArgs>();
				var helper = Helper(loads);

				// A short first page is the whole list: marked at both ends.
				helper.LoadSection("ROMs", false);
				Assert.True(Next(loads).EndOfList);
				var roms = helper.GetListFromSection("ROMs");
				Assert.Equal(new[] { "ListSeparator", "Article", "Article", "ListSeparator" }, roms.Select(e => e.GetType().Name));

				// A full first page (12 of 14) is not the end; the short next page adds the end mark, and a
				// page after the end (empty) adds no second one.
				helper.LoadSection("Juegos", false);
				Assert.False(Next(loads).EndOfList);
				var games = helper.GetListFromSection("Juegos");
				Assert.IsType<ListSeparator>(games[0]);
				Assert.Equal(13, games.Count);

				helper.NextPage("Juegos", ((Article)games.Last()).Date);
				Assert.True(Next(loads).EndOfList);
				Assert.Equal(16, games.Count);
				Assert.IsType<ListSeparator>(games.Last());

				helper.NextPage("Juegos", ((Article)games[14]).Date);
				Assert.True(Next(loads).EndOfList);
				Assert.Equal(16, games.Count);
				Assert.Equal(2, games.OfType<ListSeparator>().Count());
			}
		}

		[Fact]
		public void Alert_HeadsEveryList_InPlaceOfTheSeparator_AndGoesBackToIt()
		{
			using (new AppDevice(api))
			{
				var loads = new BlockingCollection<ItemsChangedEventArgs>();
				var helper = Helper(loads);
				helper.LoadSection("ROMs", false);
				Next(loads);
				var roms = helper.GetListFromSection("ROMs");
				var empty = helper.GetListFromSection("Sony");
				var alert = new Alert();

				helper.SetAlert(alert);
				Assert.Same(alert, roms[0]);
				Assert.Equal(4, roms.Count);
				Assert.Same(alert, Assert.Single(empty));

				helper.DeleteAlert();
				Assert.IsType<ListSeparator>(roms[0]);
				Assert.Equal(4, roms.Count);
				Assert.IsType<ListSeparator>(Assert.Single(empty));

				// Nobody listens: the lists are left alone.
				var unheard = new DataHelper();
				var list = unheard.GetListFromSection("Inicio");
				unheard.SetAlert(alert);
				Assert.Empty(list);
			}
		}

		[Theory]
		[InlineData(-0.5f, 0.5f)]
		[InlineData(1.5f, 0.5f)]
		public void AlphaPageTransformer_FadesToTheNeighbours_AndBackBeyond(float position, float alpha)
		{
			var page = new View((Android.Content.Context)null);

			new AlphaPageTransformer().TransformPage(page, position);

			Assert.Equal(alpha, page.Alpha, 3);
		}

		[Theory]
		[InlineData("zoom", -1.5f, 0f, 1f, 0f)]
		[InlineData("zoom", -0.5f, 0.5f, 0.85f, 9f)]
		[InlineData("zoom", 0.5f, 0.5f, 0.85f, -9f)]
		[InlineData("zoom", 1.5f, 0f, 1f, 0f)]
		[InlineData("depth", -1.5f, 0f, 1f, 0f)]
		[InlineData("depth", -0.5f, 1f, 1f, 0f)]
		[InlineData("depth", 0.5f, 0.5f, 0.875f, -540f)]
		[InlineData("depth", 1.5f, 0f, 1f, 0f)]
		public void PageTransformers_SetAlphaScaleAndOffset(string transformer, float position, float alpha, float scale, float offset)
		{
			var page = new View((Android.Content.Context)null);
			page.Layout(0, 0, 1080, 1920);
			ViewPager.IPageTransformer transform = transformer == "zoom" ? new ZoomOutPageTransformer() : new DepthPageTransformer();

			transform.TransformPage(page, position);

			Assert.Equal(alpha, page.Alpha, 3);
			Assert.Equal(scale, page.ScaleX, 3);
			Assert.Equal(scale, page.ScaleY, 3);
			Assert.Equal(offset, page.TranslationX, 3);
		}
	}
}
