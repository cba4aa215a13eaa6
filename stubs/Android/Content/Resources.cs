// Stand-in for Mono.Android (Android.Content.Res): resources, configuration and assets of the app on the stand-in device.
using System;
using System.IO;
using Android.App;

namespace Android.Content.Res
{
	public enum Orientation
	{
		Undefined = 0,
		Portrait = 1,
		Landscape = 2,
	}

	[Flags]
	public enum ScreenLayout
	{
		SizeSmall = 1,
		SizeNormal = 2,
		SizeLarge = 3,
		SizeXlarge = 4,
		SizeMask = 15,
	}

	public sealed class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; }
		public ScreenLayout ScreenLayout { get; set; }
	}

	/// <summary>The app's resources; a missing one throws NotFoundException, as on Android.</summary>
	public class Resources : Java.Lang.Object
	{
		readonly Device device;

		internal Resources(Device device)
		{
			this.device = device;
		}

		internal AppResources Table => device.AppResources;

		public Configuration Configuration {
			// The screen size is always SizeNormal here, whereas on Android the configuration
			// follows the real screen.
			get { return new Configuration { Orientation = device.Orientation, ScreenLayout = ScreenLayout.SizeNormal }; }
		}

		public string GetString(int id)
		{
			return Table.GetString(id);
		}

		internal Android.Graphics.Drawables.Drawable GetDrawable(int id)
		{
			if (Table.KindOf(id) != "drawable")
				throw AppResources.NotFound("Resource ID #0x" + id.ToString("x") + " is not a drawable");
			return new Android.Graphics.Drawables.ResourceDrawable(Table.Describe(id));
		}

		/// <summary>"name" with a type, "type/name" or "package:type/name"; 0 when there is none.</summary>
		public int GetIdentifier(string name, string defType, string defPackage)
		{
			if (string.IsNullOrEmpty(name))
				return 0;
			string package = defPackage;
			int colon = name.IndexOf(':');
			if (colon >= 0) {
				package = name.Substring(0, colon);
				name = name.Substring(colon + 1);
			}
			string type = defType;
			int slash = name.IndexOf('/');
			if (slash >= 0) {
				type = name.Substring(0, slash);
				name = name.Substring(slash + 1);
			}
			if (type == null)
				return 0;
			if (package == "android")
				return AndroidIds.Find(type, name);
			return Table.GetIdentifier(name, type);
		}

		public sealed class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}
	}

	/// <summary>Files of the app's Assets folder.</summary>
	public sealed class AssetManager : Java.Lang.Object
	{
		readonly string folder;

		internal AssetManager(string folder)
		{
			this.folder = folder;
		}

		internal string PathOf(string fileName)
		{
			return Path.Combine(folder, fileName.Replace('/', Path.DirectorySeparatorChar));
		}
	}
}

namespace Java.IO
{
	/// <summary>A path on the device's storage.</summary>
	public class File : Java.Lang.Object
	{
		readonly string path;

		internal File(string path)
		{
			this.path = path;
		}

		public string AbsolutePath => System.IO.Path.GetFullPath(path);
	}
}
