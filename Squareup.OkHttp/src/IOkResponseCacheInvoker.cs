/*
 * Wraps a Java object that implements com.squareup.okhttp.OkResponseCache so managed code can use
 * it as IOkResponseCache, and lets Java call into a managed implementation. Each interface method
 * has two halves. A public instance method looks up the Java method ID on first use, marshals its
 * arguments to JNI values and calls through the object's Handle. A static n_ method, reached
 * through a lazily built delegate, wraps incoming JNI handles as managed objects and forwards to
 * the managed interface. The constructor checks the handle and keeps its runtime class as a global
 * reference in class_ref; every method ID lookup resolves against it, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using System.Collections;
using Java.Interop;
using Java.Lang;
using Java.Net;

namespace Squareup.OkHttp {
	/// <summary>
	/// The Register attribute binds this type to the Java interface name, and DoNotGenerateAcw
	/// means no Android callable wrapper is produced for it.
	/// </summary>
	[Register ("com/squareup/okhttp/OkResponseCache", DoNotGenerateAcw=true)]
	internal class IOkResponseCacheInvoker : global::Java.Lang.Object, IOkResponseCache
	{
		/// <summary>
		/// Class reference of the interface itself, looked up once when the type is first used;
		/// only Validate reads it, to test incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/squareup/okhttp/OkResponseCache");
		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, not the interface;
		/// GetMethodID resolves against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves the handle to an IOkResponseCache through Java.Lang.Object.GetObject, with
		/// transfer deciding who owns the JNI reference.
		/// </summary>
		public static IOkResponseCache GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOkResponseCache> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement
		/// OkResponseCache fails with an InvalidCastException naming the object's actual Java
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.squareup.okhttp.OkResponseCache"));
			return handle;
		}

		/// <summary>
		/// Deletes the class_ref global reference before the base disposes the object handle;
		/// zeroing it afterwards makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is only usable after the base constructor has run, so the class lookup happens in
		/// the body. GetObjectClass yields a local reference, which is promoted to a global one so
		/// it outlives this JNI frame, and the local one is then freed.
		/// </summary>
		public IOkResponseCacheInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// These overrides expose class_ref and this invoker type to the base class, which consults
		/// them for this instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOkResponseCacheInvoker); }
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed get callback; it is static, so all instances
		/// share it, and it is built on first request.
		/// </summary>
		private static Delegate cb_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate over n_Get only once; JNINativeWrapper.CreateDelegate wraps the
		/// target so it can be called from Java.
		/// </summary>
		private static Delegate GetGet_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_);
			return cb_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point when Java calls get on a managed implementation. The five pointers are the
		/// JNI environment, the target object and the three arguments, and each is wrapped with
		/// DoNotTransfer because the caller keeps ownership of those references.
		/// </summary>
		static IntPtr n_Get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Squareup.OkHttp.IOkResponseCache __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URI p0 = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java Map handle is read as an IDictionary of string to IList of string through
			// JavaDictionary.FromJniHandle.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.CacheResponse __ret = __this.Get (p0, p1, p2);
			// The returned CacheResponse becomes a new local reference that is handed back to the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_;
		public unsafe global::Java.Net.CacheResponse Get (global::Java.Net.URI p0, string p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2)
		{
			if (id_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/net/URI;Ljava/lang/String;Ljava/util/Map;)Ljava/net/CacheResponse;");
			// The string and the dictionary need fresh local references for the call, while the
			// URI is passed straight from its existing handle through JValue.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p2);
			// TransferLocalRef gives ownership of the returned local reference to the new managed
			// wrapper, so it is not deleted here.
			global::Java.Net.CacheResponse __ret = global::Java.Lang.Object.GetObject<global::Java.Net.CacheResponse> (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// The temporary references are freed only after the call returns, because Java reads
			// them during the call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Same lazy, shared delegate pattern as for get, here for maybeRemove; the delegate takes
		/// the environment, target and two argument pointers and returns nothing.
		/// </summary>
		private static Delegate cb_maybeRemove_Ljava_lang_String_Ljava_net_URI_;
		#pragma warning disable 0169
		private static Delegate GetMaybeRemove_Ljava_lang_String_Ljava_net_URI_Handler ()
		{
			if (cb_maybeRemove_Ljava_lang_String_Ljava_net_URI_ == null)
				cb_maybeRemove_Ljava_lang_String_Ljava_net_URI_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_MaybeRemove_Ljava_lang_String_Ljava_net_URI_);
			return cb_maybeRemove_Ljava_lang_String_Ljava_net_URI_;
		}

		/// <summary>
		/// Java-side callback for maybeRemove: converts the string and URI handles without taking
		/// ownership and forwards them to the managed MaybeRemove.
		/// </summary>
		static void n_MaybeRemove_Ljava_lang_String_Ljava_net_URI_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Squareup.OkHttp.IOkResponseCache __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URI p1 = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.MaybeRemove (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_maybeRemove_Ljava_lang_String_Ljava_net_URI_;
		/// <summary>
		/// Invokes maybeRemove on the Java object, with the method ID resolved lazily as in Get.
		/// </summary>
		public unsafe void MaybeRemove (string p0, global::Java.Net.URI p1)
		{
			if (id_maybeRemove_Ljava_lang_String_Ljava_net_URI_ == IntPtr.Zero)
				id_maybeRemove_Ljava_lang_String_Ljava_net_URI_ = JNIEnv.GetMethodID (class_ref, "maybeRemove", "(Ljava/lang/String;Ljava/net/URI;)V");
			// Only the string needs a temporary local reference; the URI's handle is passed
			// directly, and the string's reference is deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_maybeRemove_Ljava_lang_String_Ljava_net_URI_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		private static Delegate cb_put_Ljava_net_URI_Ljava_net_URLConnection_;
		#pragma warning disable 0169
		private static Delegate GetPut_Ljava_net_URI_Ljava_net_URLConnection_Handler ()
		{
			if (cb_put_Ljava_net_URI_Ljava_net_URLConnection_ == null)
				cb_put_Ljava_net_URI_Ljava_net_URLConnection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Put_Ljava_net_URI_Ljava_net_URLConnection_);
			return cb_put_Ljava_net_URI_Ljava_net_URLConnection_;
		}

		/// <summary>
		/// Callback for put: wraps the URI and URLConnection handles and returns the managed
		/// CacheRequest result to Java as a local reference.
		/// </summary>
		static IntPtr n_Put_Ljava_net_URI_Ljava_net_URLConnection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Squareup.OkHttp.IOkResponseCache __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URI p0 = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URLConnection p1 = global::Java.Lang.Object.GetObject<global::Java.Net.URLConnection> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.CacheRequest __ret = __this.Put (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_put_Ljava_net_URI_Ljava_net_URLConnection_;
		/// <summary>
		/// Both arguments are already Java objects, so no temporary references are made; the
		/// CacheRequest result is wrapped with TransferLocalRef, so the wrapper owns it.
		/// </summary>
		public unsafe global::Java.Net.CacheRequest Put (global::Java.Net.URI p0, global::Java.Net.URLConnection p1)
		{
			if (id_put_Ljava_net_URI_Ljava_net_URLConnection_ == IntPtr.Zero)
				id_put_Ljava_net_URI_Ljava_net_URLConnection_ = JNIEnv.GetMethodID (class_ref, "put", "(Ljava/net/URI;Ljava/net/URLConnection;)Ljava/net/CacheRequest;");
			return global::Java.Lang.Object.GetObject<global::Java.Net.CacheRequest> (JNIEnv.CallObjectMethod (Handle, id_put_Ljava_net_URI_Ljava_net_URLConnection_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate cb_trackConditionalCacheHit;
		#pragma warning disable 0169
		private static Delegate GetTrackConditionalCacheHitHandler ()
		{
			if (cb_trackConditionalCacheHit == null)
				cb_trackConditionalCacheHit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackConditionalCacheHit);
			return cb_trackConditionalCacheHit;
		}

		/// <summary>
		/// Callback for the parameterless trackConditionalCacheHit: only the target object needs
		/// wrapping before the call is forwarded.
		/// </summary>
		static void n_TrackConditionalCacheHit (IntPtr jnienv, IntPtr native__this)
		{
			global::Squareup.OkHttp.IOkResponseCache __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackConditionalCacheHit ();
		}
#pragma warning restore 0169

		IntPtr id_trackConditionalCacheHit;
		/// <summary>
		/// The "()V" signature must match the Java method exactly, or the method ID lookup fails.
		/// </summary>
		public unsafe void TrackConditionalCacheHit ()
		{
			if (id_trackConditionalCacheHit == IntPtr.Zero)
				id_trackConditionalCacheHit = JNIEnv.GetMethodID (class_ref, "trackConditionalCacheHit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_trackConditionalCacheHit);
		}

		private static Delegate cb_trackResponse_Lcom_squareup_okhttp_ResponseSource_;
		#pragma warning disable 0169
		private static Delegate GetTrackResponse_Lcom_squareup_okhttp_ResponseSource_Handler ()
		{
			if (cb_trackResponse_Lcom_squareup_okhttp_ResponseSource_ == null)
				cb_trackResponse_Lcom_squareup_okhttp_ResponseSource_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackResponse_Lcom_squareup_okhttp_ResponseSource_);
			return cb_trackResponse_Lcom_squareup_okhttp_ResponseSource_;
		}

		/// <summary>
		/// Callback for trackResponse: the ResponseSource handle is wrapped as the bound
		/// ResponseSource type before forwarding.
		/// </summary>
		static void n_TrackResponse_Lcom_squareup_okhttp_ResponseSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Squareup.OkHttp.IOkResponseCache __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Squareup.OkHttp.ResponseSource p0 = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ResponseSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_trackResponse_Lcom_squareup_okhttp_ResponseSource_;
		/// <summary>
		/// The ResponseSource is passed through its own handle, and the JNI signature names the
		/// com/squareup/okhttp/ResponseSource class.
		/// </summary>
		public unsafe void TrackResponse (global::Squareup.OkHttp.ResponseSource p0)
		{
			if (id_trackResponse_Lcom_squareup_okhttp_ResponseSource_ == IntPtr.Zero)
				id_trackResponse_Lcom_squareup_okhttp_ResponseSource_ = JNIEnv.GetMethodID (class_ref, "trackResponse", "(Lcom/squareup/okhttp/ResponseSource;)V");
			JNIEnv.CallVoidMethod (Handle, id_trackResponse_Lcom_squareup_okhttp_ResponseSource_, new JValue (p0));
		}

		private static Delegate cb_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_;
		#pragma warning disable 0169
		private static Delegate GetUpdate_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_Handler ()
		{
			if (cb_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_ == null)
				cb_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_);
			return cb_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_;
		}

		/// <summary>
		/// Callback for update: wraps the cached response and the HttpURLConnection, then forwards
		/// both to the managed Update.
		/// </summary>
		static void n_Update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Squareup.OkHttp.IOkResponseCache __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.CacheResponse p0 = global::Java.Lang.Object.GetObject<global::Java.Net.CacheResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.HttpURLConnection p1 = global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_;
		/// <summary>
		/// Both arguments are passed as existing handles, so no references need freeing after the
		/// call.
		/// </summary>
		public unsafe void Update (global::Java.Net.CacheResponse p0, global::Java.Net.HttpURLConnection p1)
		{
			if (id_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_ == IntPtr.Zero)
				id_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/net/CacheResponse;Ljava/net/HttpURLConnection;)V");
			JNIEnv.CallVoidMethod (Handle, id_update_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_, new JValue (p0), new JValue (p1));
		}
	}
}
