using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for the Java enum com.squareup.okhttp.ResponseSource (where a response came from),
	/// as IOkResponseCache.TrackResponse receives it. Its constants live in the Java VM.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ResponseSource']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/ResponseSource", DoNotGenerateAcw=true)]
	public sealed class ResponseSource : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/ResponseSource", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ResponseSource); }
		}

		internal ResponseSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
