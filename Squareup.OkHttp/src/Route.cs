using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for com.squareup.okhttp.Route, the concrete path (address, proxy, socket address)
	/// that a Connection is made over and reports through its Route property.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Route']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/Route", DoNotGenerateAcw=true)]
	public class Route : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/Route", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Route); }
		}

		protected Route (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
