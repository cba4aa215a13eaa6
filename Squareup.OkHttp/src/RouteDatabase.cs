using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for com.squareup.okhttp.RouteDatabase, the record of failed routes that
	/// OkHttpClient.RoutesDatabase gives back.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='RouteDatabase']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/RouteDatabase", DoNotGenerateAcw=true)]
	public sealed class RouteDatabase : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/RouteDatabase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RouteDatabase); }
		}

		internal RouteDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
