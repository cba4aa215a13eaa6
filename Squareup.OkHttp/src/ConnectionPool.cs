/*
 * Exposes a Java com.squareup.okhttp.ConnectionPool to C# and, unlike a sealed wrapper, lets
 * managed subclasses override its instance members. Calls from C# go through each member, which
 * caches a JNI method ID. It then makes either a normal virtual call or, when the object is a
 * managed subclass, a nonvirtual call to the Java base implementation. Calls from Java into an
 * overriding subclass go the other way: a Get…Handler method builds and caches a delegate to an n_
 * method, which finds the managed peer for the Java this pointer and calls the virtual C# member.
 * The class reference, the method IDs and the delegates are static and shared by all instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	[global::Android.Runtime.Register ("com/squareup/okhttp/ConnectionPool", DoNotGenerateAcw=true)]
	public class ConnectionPool : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference cached by FindClass on first access. It stays zero until class_ref
		/// is first read.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/ConnectionPool", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks ConnectionPool as the boundary class. Members
		/// compare GetType() with ThresholdType to choose between virtual and nonvirtual calls, and
		/// nonvirtual calls target this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectionPool); }
		}

		/// <summary>
		/// Protected so that subclasses and the runtime can wrap an existing Java object without
		/// creating a new one.
		/// </summary>
		protected ConnectionPool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_IJ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/constructor[@name='ConnectionPool' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
		[Register (".ctor", "(IJ)V", "")]
		public unsafe ConnectionPool (int p0, long p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already bound, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java class, so the instance is created from
			// GetType() and the constructor signature rather than from class_ref and the cached
			// ID. The int argument comes first and the long second, matching (IJ)V.
			if (GetType () != typeof (ConnectionPool)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(IJ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(IJ)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Only the exact ConnectionPool type reaches this point, so the constructor ID is
			// looked up on class_ref once and then reused.
			if (id_ctor_IJ == IntPtr.Zero)
				id_ctor_IJ = JNIEnv.GetMethodID (class_ref, "<init>", "(IJ)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_IJ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_IJ, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for Java-to-managed calls of getConnectionCount. It stays null until the
		/// handler named in the Register attribute below is first asked for it.
		/// </summary>
		static Delegate cb_getConnectionCount;
#pragma warning disable 0169
		static Delegate GetGetConnectionCountHandler ()
		{
			if (cb_getConnectionCount == null)
				cb_getConnectionCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConnectionCount);
			return cb_getConnectionCount;
		}

		/// <summary>
		/// Entered from Java with the raw JNI environment and this pointer. GetObject with
		/// DoNotTransfer finds the managed peer without taking over the caller's reference. Reading
		/// the virtual property then lets a subclass override supply the answer.
		/// </summary>
		static int n_GetConnectionCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectionCount;
		}
#pragma warning restore 0169

		static IntPtr id_getConnectionCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='getConnectionCount' and count(parameter)=0]"
		public virtual unsafe int ConnectionCount {
			[Register ("getConnectionCount", "()I", "GetGetConnectionCountHandler")]
			get {
				if (id_getConnectionCount == IntPtr.Zero)
					id_getConnectionCount = JNIEnv.GetMethodID (class_ref, "getConnectionCount", "()I");
				// For an exact ConnectionPool, a normal virtual call is enough. For a subclass,
				// the Java object may route getConnectionCount back into the managed override, so
				// the nonvirtual call pinned to ThresholdClass runs the Java base implementation
				// and prevents endless recursion when an override calls base. That path looks up
				// its method ID on every call instead of caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getConnectionCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConnectionCount", "()I"));
			}
		}

		/// <summary>
		/// Static member, so the ID comes from GetStaticMethodID and the call needs no instance.
		/// There is no virtual dispatch and no callback handler.
		/// </summary>
		static IntPtr id_getDefault;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='getDefault' and count(parameter)=0]"
		public static unsafe global::Squareup.OkHttp.ConnectionPool Default {
			[Register ("getDefault", "()Lcom/squareup/okhttp/ConnectionPool;", "GetGetDefaultHandler")]
			get {
				if (id_getDefault == IntPtr.Zero)
					id_getDefault = JNIEnv.GetStaticMethodID (class_ref, "getDefault", "()Lcom/squareup/okhttp/ConnectionPool;");
				// GetObject takes over the returned local reference, and a null Java result yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDefault), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazily built, cached delegate pattern as getConnectionCount, here for
		/// getHttpConnectionCount.
		/// </summary>
		static Delegate cb_getHttpConnectionCount;
#pragma warning disable 0169
		static Delegate GetGetHttpConnectionCountHandler ()
		{
			if (cb_getHttpConnectionCount == null)
				cb_getHttpConnectionCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHttpConnectionCount);
			return cb_getHttpConnectionCount;
		}

		static int n_GetHttpConnectionCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual property, so an override in a managed subclass supplies the
			// count Java receives.
			return __this.HttpConnectionCount;
		}
#pragma warning restore 0169

		static IntPtr id_getHttpConnectionCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='getHttpConnectionCount' and count(parameter)=0]"
		public virtual unsafe int HttpConnectionCount {
			[Register ("getHttpConnectionCount", "()I", "GetGetHttpConnectionCountHandler")]
			get {
				if (id_getHttpConnectionCount == IntPtr.Zero)
					id_getHttpConnectionCount = JNIEnv.GetMethodID (class_ref, "getHttpConnectionCount", "()I");
				// Same virtual or nonvirtual choice as ConnectionCount, keeping a base call from
				// an override out of a loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getHttpConnectionCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHttpConnectionCount", "()I"));
			}
		}

		/// <summary>
		/// Same cached delegate pattern, for getSpdyConnectionCount.
		/// </summary>
		static Delegate cb_getSpdyConnectionCount;
#pragma warning disable 0169
		static Delegate GetGetSpdyConnectionCountHandler ()
		{
			if (cb_getSpdyConnectionCount == null)
				cb_getSpdyConnectionCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSpdyConnectionCount);
			return cb_getSpdyConnectionCount;
		}

		static int n_GetSpdyConnectionCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SpdyConnectionCount;
		}
#pragma warning restore 0169

		static IntPtr id_getSpdyConnectionCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='getSpdyConnectionCount' and count(parameter)=0]"
		public virtual unsafe int SpdyConnectionCount {
			[Register ("getSpdyConnectionCount", "()I", "GetGetSpdyConnectionCountHandler")]
			get {
				if (id_getSpdyConnectionCount == IntPtr.Zero)
					id_getSpdyConnectionCount = JNIEnv.GetMethodID (class_ref, "getSpdyConnectionCount", "()I");
				// Exact ConnectionPool instances use the cached ID. Subclasses look up the ID on
				// ThresholdClass each time and call it nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getSpdyConnectionCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpdyConnectionCount", "()I"));
			}
		}

		static Delegate cb_evictAll;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action because evictAll returns nothing to Java.
		/// </summary>
		static Delegate GetEvictAllHandler ()
		{
			if (cb_evictAll == null)
				cb_evictAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EvictAll);
			return cb_evictAll;
		}

		/// <summary>
		/// Runs when Java calls evictAll on an object whose managed type is a subclass. It forwards
		/// to the virtual method, so an override decides what happens.
		/// </summary>
		static void n_EvictAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EvictAll ();
		}
#pragma warning restore 0169

		static IntPtr id_evictAll;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='evictAll' and count(parameter)=0]"
		[Register ("evictAll", "()V", "GetEvictAllHandler")]
		public virtual unsafe void EvictAll ()
		{
			if (id_evictAll == IntPtr.Zero)
				id_evictAll = JNIEnv.GetMethodID (class_ref, "evictAll", "()V");
			// Same split as the count properties: a subclass calling base.EvictAll reaches the
			// Java implementation through the nonvirtual call instead of re-entering its own
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_evictAll);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "evictAll", "()V"));
		}

		static Delegate cb_get_Lcom_squareup_okhttp_Address_;
#pragma warning disable 0169
		static Delegate GetGet_Lcom_squareup_okhttp_Address_Handler ()
		{
			if (cb_get_Lcom_squareup_okhttp_Address_ == null)
				cb_get_Lcom_squareup_okhttp_Address_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Lcom_squareup_okhttp_Address_);
			return cb_get_Lcom_squareup_okhttp_Address_;
		}

		/// <summary>
		/// Both the this pointer and the Address argument are references borrowed from Java, hence
		/// DoNotTransfer. ToLocalJniHandle turns the managed result into a new local reference that
		/// Java receives as the return value, and a null Connection becomes a zero handle.
		/// </summary>
		static IntPtr n_Get_Lcom_squareup_okhttp_Address_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Squareup.OkHttp.Address p0 = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.Address> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_get_Lcom_squareup_okhttp_Address_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='get' and count(parameter)=1 and parameter[1][@type='com.squareup.okhttp.Address']]"
		[Register ("get", "(Lcom/squareup/okhttp/Address;)Lcom/squareup/okhttp/Connection;", "GetGet_Lcom_squareup_okhttp_Address_Handler")]
		public virtual unsafe global::Squareup.OkHttp.Connection Get (global::Squareup.OkHttp.Address p0)
		{
			if (id_get_Lcom_squareup_okhttp_Address_ == IntPtr.Zero)
				id_get_Lcom_squareup_okhttp_Address_ = JNIEnv.GetMethodID (class_ref, "get", "(Lcom/squareup/okhttp/Address;)Lcom/squareup/okhttp/Connection;");
			// In either branch, the Connection reference returned from Java is wrapped with
			// TransferLocalRef, so the wrapper owns it. A null Java result yields null.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.Connection> (JNIEnv.CallObjectMethod (Handle, id_get_Lcom_squareup_okhttp_Address_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.Connection> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Lcom/squareup/okhttp/Address;)Lcom/squareup/okhttp/Connection;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls of maybeShare. It is built once by the handler method
		/// below.
		/// </summary>
		static Delegate cb_maybeShare_Lcom_squareup_okhttp_Connection_;
#pragma warning disable 0169
		static Delegate GetMaybeShare_Lcom_squareup_okhttp_Connection_Handler ()
		{
			if (cb_maybeShare_Lcom_squareup_okhttp_Connection_ == null)
				cb_maybeShare_Lcom_squareup_okhttp_Connection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MaybeShare_Lcom_squareup_okhttp_Connection_);
			return cb_maybeShare_Lcom_squareup_okhttp_Connection_;
		}

		static void n_MaybeShare_Lcom_squareup_okhttp_Connection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The pool and the Connection argument are both looked up with DoNotTransfer, because
			// Java keeps ownership of the references it passed.
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Squareup.OkHttp.Connection p0 = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.Connection> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MaybeShare (p0);
		}
#pragma warning restore 0169

		static IntPtr id_maybeShare_Lcom_squareup_okhttp_Connection_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='maybeShare' and count(parameter)=1 and parameter[1][@type='com.squareup.okhttp.Connection']]"
		[Register ("maybeShare", "(Lcom/squareup/okhttp/Connection;)V", "GetMaybeShare_Lcom_squareup_okhttp_Connection_Handler")]
		public virtual unsafe void MaybeShare (global::Squareup.OkHttp.Connection p0)
		{
			if (id_maybeShare_Lcom_squareup_okhttp_Connection_ == IntPtr.Zero)
				id_maybeShare_Lcom_squareup_okhttp_Connection_ = JNIEnv.GetMethodID (class_ref, "maybeShare", "(Lcom/squareup/okhttp/Connection;)V");
			// The Connection is passed to Java as its JNI handle inside JValue, through either the
			// virtual or the nonvirtual path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_maybeShare_Lcom_squareup_okhttp_Connection_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "maybeShare", "(Lcom/squareup/okhttp/Connection;)V"), new JValue (p0));
		}

		static Delegate cb_recycle_Lcom_squareup_okhttp_Connection_;
#pragma warning disable 0169
		static Delegate GetRecycle_Lcom_squareup_okhttp_Connection_Handler ()
		{
			if (cb_recycle_Lcom_squareup_okhttp_Connection_ == null)
				cb_recycle_Lcom_squareup_okhttp_Connection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Recycle_Lcom_squareup_okhttp_Connection_);
			return cb_recycle_Lcom_squareup_okhttp_Connection_;
		}

		/// <summary>
		/// Mirrors the maybeShare callback: it resolves the pool and the Connection from borrowed
		/// references and calls the virtual Recycle, so a subclass override handles the call.
		/// </summary>
		static void n_Recycle_Lcom_squareup_okhttp_Connection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Squareup.OkHttp.ConnectionPool __this = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Squareup.OkHttp.Connection p0 = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.Connection> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Recycle (p0);
		}
#pragma warning restore 0169

		static IntPtr id_recycle_Lcom_squareup_okhttp_Connection_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='ConnectionPool']/method[@name='recycle' and count(parameter)=1 and parameter[1][@type='com.squareup.okhttp.Connection']]"
		[Register ("recycle", "(Lcom/squareup/okhttp/Connection;)V", "GetRecycle_Lcom_squareup_okhttp_Connection_Handler")]
		public virtual unsafe void Recycle (global::Squareup.OkHttp.Connection p0)
		{
			if (id_recycle_Lcom_squareup_okhttp_Connection_ == IntPtr.Zero)
				id_recycle_Lcom_squareup_okhttp_Connection_ = JNIEnv.GetMethodID (class_ref, "recycle", "(Lcom/squareup/okhttp/Connection;)V");
			// An exact ConnectionPool uses the cached recycle ID. A subclass calls the Java base
			// recycle nonvirtually, looking up the ID on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_recycle_Lcom_squareup_okhttp_Connection_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "recycle", "(Lcom/squareup/okhttp/Connection;)V"), new JValue (p0));
		}

	}
}
