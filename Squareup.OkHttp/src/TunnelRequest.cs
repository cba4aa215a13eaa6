using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for com.squareup.okhttp.TunnelRequest, the proxy CONNECT request that
	/// Connection.Connect sends when the route needs a tunnel.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='TunnelRequest']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/TunnelRequest", DoNotGenerateAcw=true)]
	public sealed class TunnelRequest : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/TunnelRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TunnelRequest); }
		}

		internal TunnelRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
