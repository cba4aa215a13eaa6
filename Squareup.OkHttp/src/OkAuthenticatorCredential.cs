/*
 * Wraps a Java OkAuthenticator.Credential that already exists in the Java VM. The only constructor
 * is internal and adopts an existing JNI reference; it does not create a Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	/// <summary>
	/// Binding for com.squareup.okhttp.OkAuthenticator.Credential, the header value that
	/// IOkAuthenticator.Authenticate answers a challenge with.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkAuthenticator.Credential']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/OkAuthenticator$Credential", DoNotGenerateAcw=true)]
	public sealed class OkAuthenticatorCredential : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass does the lookup by name only while java_class_handle is still zero. It
		/// then keeps the handle there, so later reads reuse it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/OkAuthenticator$Credential", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OkAuthenticatorCredential); }
		}

		/// <summary>
		/// transfer tells the base whether this wrapper takes over javaReference or has to make its
		/// own reference to the object.
		/// </summary>
		internal OkAuthenticatorCredential (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
