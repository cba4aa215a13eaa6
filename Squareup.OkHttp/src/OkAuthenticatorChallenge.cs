using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for com.squareup.okhttp.OkAuthenticator.Challenge, one authentication challenge
	/// of a 401 or 407 response, as IOkAuthenticator.Authenticate receives them.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkAuthenticator.Challenge']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/OkAuthenticator$Challenge", DoNotGenerateAcw=true)]
	public sealed class OkAuthenticatorChallenge : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/OkAuthenticator$Challenge", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OkAuthenticatorChallenge); }
		}

		internal OkAuthenticatorChallenge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
