/*
 * Lets the Java interop runtime find managed types for Java classes in two packages:
 * RegisterPackages hands TypeManager the package names together with one lookup delegate per
 * package. When a delegate runs, it builds its package's table of "javaName:managedName" strings
 * on first use. It then passes that table and the requested Java class name to Lookup, which
 * resolves the match through TypeManager.LookupTypeMapping and Type.GetType. A class with no entry
 * yields null.
 */
using System;
using Java.Interop;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// Delegates are matched by position to the package names given to RegisterPackages:
			// the first handles the grid package and the second its util subpackage. Both arrays
			// must therefore be kept in the same order.
			global::System.Converter<string, global::System.Type>[] __typeLookups = new global::System.Converter<string, global::System.Type>[] {
				lookup_com_torretia_android_grid_package,
				lookup_com_torretia_android_grid_util_package,
			};
			global::Java.Interop.TypeManager.RegisterPackages (new string[]{ "com/torretia/android/grid", "com/torretia/android/grid/util" }, __typeLookups);
		}

		/// <summary>
		/// Returns null when the mapping table has no entry for javaType. Otherwise it loads the
		/// managed type by name, and Type.GetType also returns null if that name cannot be
		/// resolved.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string e = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (e == null)
				return null;
			return global::System.Type.GetType (e);
		}

		static string[] package_com_torretia_android_grid_mappings;
		static global::System.Type lookup_com_torretia_android_grid_package (string klass)
		{
			// Built only on the first call for this package, and later calls reuse the same array.
			// Each entry is a Java name with '$' for nested classes, a colon, then the managed
			// name with '/' for nested types; for example, StaggeredGridView$GridItemRecord pairs
			// with StaggeredGridView/GridItemRecord.
			if (package_com_torretia_android_grid_mappings == null) {
				package_com_torretia_android_grid_mappings = new string[] {
					"com/torretia/android/grid/BuildConfig:Torretia.Grid.BuildConfig",
					"com/torretia/android/grid/ClassLoaderSavedState:Torretia.Grid.ClassLoaderSavedState",
					"com/torretia/android/grid/ExtendableListView:Torretia.Grid.ExtendableListView",
					"com/torretia/android/grid/ExtendableListView$AdapterDataSetObserver:Torretia.Grid.ExtendableListView/AdapterDataSetObserver",
					"com/torretia/android/grid/ExtendableListView$CheckForLongPress:Torretia.Grid.ExtendableListView/CheckForLongPress",
					"com/torretia/android/grid/ExtendableListView$CheckForTap:Torretia.Grid.ExtendableListView/CheckForTap",
					"com/torretia/android/grid/ExtendableListView$FixedViewInfo:Torretia.Grid.ExtendableListView/FixedViewInfo",
					"com/torretia/android/grid/ExtendableListView$FlingRunnable:Torretia.Grid.ExtendableListView/FlingRunnable",
					"com/torretia/android/grid/ExtendableListView$LayoutParams:Torretia.Grid.ExtendableListView/LayoutParams",
					"com/torretia/android/grid/ExtendableListView$ListSavedState:Torretia.Grid.ExtendableListView/ListSavedState",
					"com/torretia/android/grid/ExtendableListView$PerformClick:Torretia.Grid.ExtendableListView/PerformClick",
					"com/torretia/android/grid/ExtendableListView$RecycleBin:Torretia.Grid.ExtendableListView/RecycleBin",
					"com/torretia/android/grid/ExtendableListView$WindowRunnnable:Torretia.Grid.ExtendableListView/WindowRunnnable",
					"com/torretia/android/grid/HeaderViewListAdapter:Torretia.Grid.HeaderViewListAdapter",
					"com/torretia/android/grid/StaggeredGridView:Torretia.Grid.StaggeredGridView",
					"com/torretia/android/grid/StaggeredGridView$GridItemRecord:Torretia.Grid.StaggeredGridView/GridItemRecord",
					"com/torretia/android/grid/StaggeredGridView$GridLayoutParams:Torretia.Grid.StaggeredGridView/GridLayoutParams",
					"com/torretia/android/grid/StaggeredGridView$GridListSavedState:Torretia.Grid.StaggeredGridView/GridListSavedState",
				};
			}
			return Lookup (package_com_torretia_android_grid_mappings, klass);
		}

		static string[] package_com_torretia_android_grid_util_mappings;
		static global::System.Type lookup_com_torretia_android_grid_util_package (string klass)
		{
			// Same lazy pattern for the util subpackage, whose table holds only the two
			// dynamic-height views.
			if (package_com_torretia_android_grid_util_mappings == null) {
				package_com_torretia_android_grid_util_mappings = new string[] {
					"com/torretia/android/grid/util/DynamicHeightImageView:Torretia.Grid.Util.DynamicHeightImageView",
					"com/torretia/android/grid/util/DynamicHeightTextView:Torretia.Grid.Util.DynamicHeightTextView",
				};
			}
			return Lookup (package_com_torretia_android_grid_util_mappings, klass);
		}
	}
}
