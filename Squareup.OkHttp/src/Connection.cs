/*
 * Exposes a Java com.squareup.okhttp.Connection object to C# by holding a JNI handle to it and
 * forwarding each property and method to the Java method with the matching signature. Every member
 * follows one pattern: it looks up the Java method ID once, keeps it in a static field, invokes it
 * on Handle through JNIEnv, and converts the result back to a managed type. The class reference is
 * resolved lazily through class_ref and shared by all members. Because the class is sealed, every
 * call goes straight to the Java method and there is no managed override path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Squareup.OkHttp {
	[global::Android.Runtime.Register ("com/squareup/okhttp/Connection", DoNotGenerateAcw=true)]
	public sealed class Connection : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// Holds the JNI class reference that JNIEnv.FindClass fills in on first use. It stays zero
		/// until then and is reused afterwards, so the class is looked up only once.
		/// </summary>
		static IntPtr java_class_handle;
		/// <summary>
		/// The constructor and every method-ID lookup below pass this reference, so the first
		/// access anywhere in the class triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/squareup/okhttp/Connection", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base reads this class and ThresholdType to tell the bound Java
		/// class apart from managed subclasses. Here both always name Connection itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Connection); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as a Connection returned from Java through
		/// GetObject. transfer says whether this wrapper takes over the given reference.
		/// </summary>
		internal Connection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_squareup_okhttp_Route_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/constructor[@name='Connection' and count(parameter)=1 and parameter[1][@type='com.squareup.okhttp.Route']]"
		[Register (".ctor", "(Lcom/squareup/okhttp/Route;)V", "")]
		public unsafe Connection (global::Squareup.OkHttp.Route p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already bound this wrapper to a Java
			// peer, so no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Connection)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/squareup/okhttp/Route;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/squareup/okhttp/Route;)V", new JValue (p0));
				return;
			}

			// Caches the <init> ID for the one-argument constructor. A zero field means it has not
			// been looked up yet.
			if (id_ctor_Lcom_squareup_okhttp_Route_ == IntPtr.Zero)
				id_ctor_Lcom_squareup_okhttp_Route_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/squareup/okhttp/Route;)V");
			// StartCreateInstance allocates the Java object and returns a local reference, and
			// TransferLocalRef lets SetHandle take that reference over as the wrapper's own.
			// FinishCreateInstance then runs the Java constructor with the Route as its argument.
			// Splitting allocation from construction means the wrapper already owns its handle
			// while the Java constructor runs.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_squareup_okhttp_Route_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_squareup_okhttp_Route_, new JValue (p0));
		}

		/// <summary>
		/// The two accessor IDs start at zero and each is filled only when its own accessor is
		/// first used, so reading the property never looks up the setter.
		/// </summary>
		static IntPtr id_getHttpMinorVersion;
		static IntPtr id_setHttpMinorVersion_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='getHttpMinorVersion' and count(parameter)=0]"
		public unsafe int HttpMinorVersion {
			[Register ("getHttpMinorVersion", "()I", "GetGetHttpMinorVersionHandler")]
			get {
				if (id_getHttpMinorVersion == IntPtr.Zero)
					id_getHttpMinorVersion = JNIEnv.GetMethodID (class_ref, "getHttpMinorVersion", "()I");
				// CallIntMethod invokes getHttpMinorVersion on this object's Java peer and returns
				// the Java int unchanged.
				return JNIEnv.CallIntMethod (Handle, id_getHttpMinorVersion);
			}
			[Register ("setHttpMinorVersion", "(I)V", "GetSetHttpMinorVersion_IHandler")]
			set {
				if (id_setHttpMinorVersion_I == IntPtr.Zero)
					id_setHttpMinorVersion_I = JNIEnv.GetMethodID (class_ref, "setHttpMinorVersion", "(I)V");
				// The new value travels to Java as a single int wrapped in JValue. No range check
				// is made on the managed side.
				JNIEnv.CallVoidMethod (Handle, id_setHttpMinorVersion_I, new JValue (value));
			}
		}

		static IntPtr id_getIdleStartTimeNs;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='getIdleStartTimeNs' and count(parameter)=0]"
		public unsafe long IdleStartTimeNs {
			[Register ("getIdleStartTimeNs", "()J", "GetGetIdleStartTimeNsHandler")]
			get {
				if (id_getIdleStartTimeNs == IntPtr.Zero)
					id_getIdleStartTimeNs = JNIEnv.GetMethodID (class_ref, "getIdleStartTimeNs", "()J");
				// The Java long is returned as-is, with no unit conversion on the managed side.
				return JNIEnv.CallLongMethod (Handle, id_getIdleStartTimeNs);
			}
		}

		static IntPtr id_isAlive;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='isAlive' and count(parameter)=0]"
		public unsafe bool IsAlive {
			[Register ("isAlive", "()Z", "GetIsAliveHandler")]
			get {
				// Like the other boolean properties below, each read makes a fresh JNI call. The
				// value reflects the Java object's state at that moment and is never cached in the
				// wrapper.
				if (id_isAlive == IntPtr.Zero)
					id_isAlive = JNIEnv.GetMethodID (class_ref, "isAlive", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAlive);
			}
		}

		static IntPtr id_isConnected;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='isConnected' and count(parameter)=0]"
		public unsafe bool IsConnected {
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				if (id_isConnected == IntPtr.Zero)
					id_isConnected = JNIEnv.GetMethodID (class_ref, "isConnected", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isConnected);
			}
		}

		static IntPtr id_isIdle;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='isIdle' and count(parameter)=0]"
		public unsafe bool IsIdle {
			[Register ("isIdle", "()Z", "GetIsIdleHandler")]
			get {
				if (id_isIdle == IntPtr.Zero)
					id_isIdle = JNIEnv.GetMethodID (class_ref, "isIdle", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isIdle);
			}
		}

		static IntPtr id_isReadable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='isReadable' and count(parameter)=0]"
		public unsafe bool IsReadable {
			[Register ("isReadable", "()Z", "GetIsReadableHandler")]
			get {
				if (id_isReadable == IntPtr.Zero)
					id_isReadable = JNIEnv.GetMethodID (class_ref, "isReadable", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isReadable);
			}
		}

		static IntPtr id_isSpdy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='isSpdy' and count(parameter)=0]"
		public unsafe bool IsSpdy {
			[Register ("isSpdy", "()Z", "GetIsSpdyHandler")]
			get {
				if (id_isSpdy == IntPtr.Zero)
					id_isSpdy = JNIEnv.GetMethodID (class_ref, "isSpdy", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isSpdy);
			}
		}

		static IntPtr id_getRoute;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='getRoute' and count(parameter)=0]"
		public unsafe global::Squareup.OkHttp.Route Route {
			[Register ("getRoute", "()Lcom/squareup/okhttp/Route;", "GetGetRouteHandler")]
			get {
				if (id_getRoute == IntPtr.Zero)
					id_getRoute = JNIEnv.GetMethodID (class_ref, "getRoute", "()Lcom/squareup/okhttp/Route;");
				// GetObject wraps the returned local reference and takes ownership of it through
				// TransferLocalRef. A null Java result yields null. If a managed wrapper is
				// already registered for that Java object, it can be returned again.
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.Route> (JNIEnv.CallObjectMethod (Handle, id_getRoute), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSocket;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='getSocket' and count(parameter)=0]"
		public unsafe global::Java.Net.Socket Socket {
			[Register ("getSocket", "()Ljava/net/Socket;", "GetGetSocketHandler")]
			get {
				if (id_getSocket == IntPtr.Zero)
					id_getSocket = JNIEnv.GetMethodID (class_ref, "getSocket", "()Ljava/net/Socket;");
				// The socket comes back as a Java.Net.Socket wrapper, not a System.Net socket, so
				// callers work with it through the Java socket API.
				return global::Java.Lang.Object.GetObject<global::Java.Net.Socket> (JNIEnv.CallObjectMethod (Handle, id_getSocket), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// Implements ICloseable by invoking the Java close method on the peer. The managed
			// wrapper and its Handle are not touched, so disposing the wrapper remains a separate
			// step.
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		static IntPtr id_connect_IILcom_squareup_okhttp_TunnelRequest_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.squareup.okhttp.TunnelRequest']]"
		[Register ("connect", "(IILcom/squareup/okhttp/TunnelRequest;)V", "")]
		public unsafe void Connect (int p0, int p1, global::Squareup.OkHttp.TunnelRequest p2)
		{
			if (id_connect_IILcom_squareup_okhttp_TunnelRequest_ == IntPtr.Zero)
				id_connect_IILcom_squareup_okhttp_TunnelRequest_ = JNIEnv.GetMethodID (class_ref, "connect", "(IILcom/squareup/okhttp/TunnelRequest;)V");
			// The three arguments are passed positionally in the order of the Java signature (int,
			// int, TunnelRequest). Swapping p0 and p1 would still compile but would change which
			// int Java receives.
			JNIEnv.CallVoidMethod (Handle, id_connect_IILcom_squareup_okhttp_TunnelRequest_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		static IntPtr id_isExpired_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='isExpired' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("isExpired", "(J)Z", "")]
		public unsafe bool IsExpired (long p0)
		{
			if (id_isExpired_J == IntPtr.Zero)
				id_isExpired_J = JNIEnv.GetMethodID (class_ref, "isExpired", "(J)Z");
			// p0 is forwarded as a Java long, and the boolean answer comes straight from the Java
			// method.
			return JNIEnv.CallBooleanMethod (Handle, id_isExpired_J, new JValue (p0));
		}

		static IntPtr id_requiresTunnel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='requiresTunnel' and count(parameter)=0]"
		[Register ("requiresTunnel", "()Z", "")]
		public unsafe bool RequiresTunnel ()
		{
			if (id_requiresTunnel == IntPtr.Zero)
				id_requiresTunnel = JNIEnv.GetMethodID (class_ref, "requiresTunnel", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_requiresTunnel);
		}

		static IntPtr id_resetIdleStartTime;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='resetIdleStartTime' and count(parameter)=0]"
		[Register ("resetIdleStartTime", "()V", "")]
		public unsafe void ResetIdleStartTime ()
		{
			if (id_resetIdleStartTime == IntPtr.Zero)
				id_resetIdleStartTime = JNIEnv.GetMethodID (class_ref, "resetIdleStartTime", "()V");
			// Takes no arguments and returns nothing. Any effect shows up only through later reads
			// such as IdleStartTimeNs.
			JNIEnv.CallVoidMethod (Handle, id_resetIdleStartTime);
		}

		static IntPtr id_updateReadTimeout_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='Connection']/method[@name='updateReadTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateReadTimeout", "(I)V", "")]
		public unsafe void UpdateReadTimeout (int p0)
		{
			if (id_updateReadTimeout_I == IntPtr.Zero)
				id_updateReadTimeout_I = JNIEnv.GetMethodID (class_ref, "updateReadTimeout", "(I)V");
			// p0 is passed to Java as an int with no managed-side validation.
			JNIEnv.CallVoidMethod (Handle, id_updateReadTimeout_I, new JValue (p0));
		}

	}
}
