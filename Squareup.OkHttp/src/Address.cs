using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for com.squareup.okhttp.Address, the origin server and proxy settings that
	/// ConnectionPool.Get looks up a pooled connection for.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Address']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/Address", DoNotGenerateAcw=true)]
	public sealed class Address : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/Address", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Address); }
		}

		internal Address (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
