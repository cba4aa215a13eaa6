/*
 * Exposes the Java class com/squareup/okhttp/OkHttpClient to C# through JNI. Each property getter
 * and method resolves its Java method ID once, caches it in a static IntPtr field, and then
 * invokes it on this wrapper's Handle. Object results come back as local references.
 * Java.Lang.Object.GetObject or JavaList wraps them with TransferLocalRef, so the wrapper takes
 * them over. Strings and lists passed in become temporary local references that are deleted once
 * the call returns. Every lookup goes through class_ref, so it must resolve first, and the
 * constructor must have set Handle before any instance call.
 */
using System;
using Android.Runtime;

namespace Squareup.OkHttp {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/OkHttpClient", DoNotGenerateAcw=true)]
	public sealed class OkHttpClient : global::Java.Lang.Object, global::Java.Net.IURLStreamHandlerFactory {
		/// <summary>
		/// Cached handle for the Java class, filled by JNIEnv.FindClass the first time class_ref is
		/// read; zero means it has not been looked up yet.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the handle and hand back the
				// stored one on later reads. Every method ID lookup below depends on this yielding
				// a valid class.
				return global::Android.Runtime.JNIEnv.FindClass ("com/squareup/okhttp/OkHttpClient", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java class and the
		/// managed type this binding was written against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OkHttpClient); }
		}

		/// <summary>
		/// Wraps an existing Java object without running any Java constructor. transfer decides
		/// whether this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		internal OkHttpClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is shared by all instances and looked
		/// up lazily on the first construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/constructor[@name='OkHttpClient' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OkHttpClient ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the wrapper is already bound to a Java object. Allocating
			// another object here would replace that binding.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (OkHttpClient)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The "()V" signature selects the constructor with no parameters. GetMethodID
				// fails if the name or signature does not match one the Java class declares, and
				// this holds for every lookup in this class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance only allocates the Java object and returns a local
				// reference. TransferLocalRef makes this wrapper take that reference over, so
				// Handle is set before the Java constructor runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, using the same class
				// and method ID that allocated it.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached JNI method ID for getAuthenticator. Like every id_ field here, zero means not yet
		/// resolved, and once set the ID is reused by all instances.
		/// </summary>
		static IntPtr id_getAuthenticator;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getAuthenticator' and count(parameter)=0]"
		public unsafe global::Squareup.OkHttp.IOkAuthenticator Authenticator {
			[global::Android.Runtime.Register ("getAuthenticator", "()Lcom/squareup/okhttp/OkAuthenticator;", "GetGetAuthenticatorHandler")]
			get {
				// Resolves the ID on first access only, so later reads skip the JNI lookup.
				if (id_getAuthenticator == IntPtr.Zero)
					id_getAuthenticator = JNIEnv.GetMethodID (class_ref, "getAuthenticator", "()Lcom/squareup/okhttp/OkAuthenticator;");
				// CallObjectMethod returns a local reference. GetObject wraps it as the interface
				// type and, with TransferLocalRef, takes ownership so the reference is not left
				// behind.
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkAuthenticator> (JNIEnv.CallObjectMethod (Handle, id_getAuthenticator), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConnectTimeout;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getConnectTimeout' and count(parameter)=0]"
		public unsafe int ConnectTimeout {
			[global::Android.Runtime.Register ("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler")]
			get {
				if (id_getConnectTimeout == IntPtr.Zero)
					id_getConnectTimeout = JNIEnv.GetMethodID (class_ref, "getConnectTimeout", "()I");
				// The result is a primitive, so no reference is created and nothing has to be
				// released. The int is returned exactly as the Java method produced it, with no
				// unit conversion here.
				return JNIEnv.CallIntMethod (Handle, id_getConnectTimeout);
			}
		}

		static IntPtr id_getConnectionPool;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getConnectionPool' and count(parameter)=0]"
		public unsafe global::Squareup.OkHttp.ConnectionPool ConnectionPool {
			[global::Android.Runtime.Register ("getConnectionPool", "()Lcom/squareup/okhttp/ConnectionPool;", "GetGetConnectionPoolHandler")]
			get {
				if (id_getConnectionPool == IntPtr.Zero)
					id_getConnectionPool = JNIEnv.GetMethodID (class_ref, "getConnectionPool", "()Lcom/squareup/okhttp/ConnectionPool;");
				// Same ownership pattern as Authenticator: the returned local reference is handed
				// to the ConnectionPool wrapper.
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.ConnectionPool> (JNIEnv.CallObjectMethod (Handle, id_getConnectionPool), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCookieHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getCookieHandler' and count(parameter)=0]"
		public unsafe global::Java.Net.CookieHandler CookieHandler {
			[global::Android.Runtime.Register ("getCookieHandler", "()Ljava/net/CookieHandler;", "GetGetCookieHandlerHandler")]
			get {
				if (id_getCookieHandler == IntPtr.Zero)
					id_getCookieHandler = JNIEnv.GetMethodID (class_ref, "getCookieHandler", "()Ljava/net/CookieHandler;");
				// Wraps the result as the platform's java.net.CookieHandler binding type.
				return global::Java.Lang.Object.GetObject<global::Java.Net.CookieHandler> (JNIEnv.CallObjectMethod (Handle, id_getCookieHandler), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getFollowProtocolRedirects;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getFollowProtocolRedirects' and count(parameter)=0]"
		public unsafe bool FollowProtocolRedirects {
			[global::Android.Runtime.Register ("getFollowProtocolRedirects", "()Z", "GetGetFollowProtocolRedirectsHandler")]
			get {
				if (id_getFollowProtocolRedirects == IntPtr.Zero)
					id_getFollowProtocolRedirects = JNIEnv.GetMethodID (class_ref, "getFollowProtocolRedirects", "()Z");
				// The JNI boolean maps straight to a C# bool, so no reference handling is needed.
				return JNIEnv.CallBooleanMethod (Handle, id_getFollowProtocolRedirects);
			}
		}

		static IntPtr id_getHostnameVerifier;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getHostnameVerifier' and count(parameter)=0]"
		public unsafe global::Javax.Net.Ssl.IHostnameVerifier HostnameVerifier {
			[global::Android.Runtime.Register ("getHostnameVerifier", "()Ljavax/net/ssl/HostnameVerifier;", "GetGetHostnameVerifierHandler")]
			get {
				if (id_getHostnameVerifier == IntPtr.Zero)
					id_getHostnameVerifier = JNIEnv.GetMethodID (class_ref, "getHostnameVerifier", "()Ljavax/net/ssl/HostnameVerifier;");
				// The result is wrapped as the IHostnameVerifier interface, so any Java object
				// implementing that interface can be returned.
				return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.IHostnameVerifier> (JNIEnv.CallObjectMethod (Handle, id_getHostnameVerifier), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getOkResponseCache;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getOkResponseCache' and count(parameter)=0]"
		public unsafe global::Squareup.OkHttp.IOkResponseCache OkResponseCache {
			[global::Android.Runtime.Register ("getOkResponseCache", "()Lcom/squareup/okhttp/OkResponseCache;", "GetGetOkResponseCacheHandler")]
			get {
				if (id_getOkResponseCache == IntPtr.Zero)
					id_getOkResponseCache = JNIEnv.GetMethodID (class_ref, "getOkResponseCache", "()Lcom/squareup/okhttp/OkResponseCache;");
				// OkResponseCache and ResponseCache call two different Java getters,
				// getOkResponseCache and getResponseCache, and return different types.
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.IOkResponseCache> (JNIEnv.CallObjectMethod (Handle, id_getOkResponseCache), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getProxy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getProxy' and count(parameter)=0]"
		public unsafe global::Java.Net.Proxy Proxy {
			[global::Android.Runtime.Register ("getProxy", "()Ljava/net/Proxy;", "GetGetProxyHandler")]
			get {
				if (id_getProxy == IntPtr.Zero)
					id_getProxy = JNIEnv.GetMethodID (class_ref, "getProxy", "()Ljava/net/Proxy;");
				// Proxy and ProxySelector each call their own Java getter; nothing in this wrapper
				// links the two values.
				return global::Java.Lang.Object.GetObject<global::Java.Net.Proxy> (JNIEnv.CallObjectMethod (Handle, id_getProxy), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getProxySelector;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getProxySelector' and count(parameter)=0]"
		public unsafe global::Java.Net.ProxySelector ProxySelector {
			[global::Android.Runtime.Register ("getProxySelector", "()Ljava/net/ProxySelector;", "GetGetProxySelectorHandler")]
			get {
				if (id_getProxySelector == IntPtr.Zero)
					id_getProxySelector = JNIEnv.GetMethodID (class_ref, "getProxySelector", "()Ljava/net/ProxySelector;");
				// Same lazy lookup and transfer of the returned reference as the other object
				// getters.
				return global::Java.Lang.Object.GetObject<global::Java.Net.ProxySelector> (JNIEnv.CallObjectMethod (Handle, id_getProxySelector), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getReadTimeout;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getReadTimeout' and count(parameter)=0]"
		public unsafe int ReadTimeout {
			[global::Android.Runtime.Register ("getReadTimeout", "()I", "GetGetReadTimeoutHandler")]
			get {
				if (id_getReadTimeout == IntPtr.Zero)
					id_getReadTimeout = JNIEnv.GetMethodID (class_ref, "getReadTimeout", "()I");
				// Returns a plain int like ConnectTimeout, while SetReadTimeout takes a long and a
				// TimeUnit. Any conversion between the two forms happens on the Java side.
				return JNIEnv.CallIntMethod (Handle, id_getReadTimeout);
			}
		}

		static IntPtr id_getResponseCache;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getResponseCache' and count(parameter)=0]"
		public unsafe global::Java.Net.ResponseCache ResponseCache {
			[global::Android.Runtime.Register ("getResponseCache", "()Ljava/net/ResponseCache;", "GetGetResponseCacheHandler")]
			get {
				if (id_getResponseCache == IntPtr.Zero)
					id_getResponseCache = JNIEnv.GetMethodID (class_ref, "getResponseCache", "()Ljava/net/ResponseCache;");
				return global::Java.Lang.Object.GetObject<global::Java.Net.ResponseCache> (JNIEnv.CallObjectMethod (Handle, id_getResponseCache), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getRoutesDatabase;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getRoutesDatabase' and count(parameter)=0]"
		public unsafe global::Squareup.OkHttp.RouteDatabase RoutesDatabase {
			[global::Android.Runtime.Register ("getRoutesDatabase", "()Lcom/squareup/okhttp/RouteDatabase;", "GetGetRoutesDatabaseHandler")]
			get {
				if (id_getRoutesDatabase == IntPtr.Zero)
					id_getRoutesDatabase = JNIEnv.GetMethodID (class_ref, "getRoutesDatabase", "()Lcom/squareup/okhttp/RouteDatabase;");
				// The property name RoutesDatabase maps to getRoutesDatabase, which returns
				// RouteDatabase. The string name and signature must match the Java method exactly,
				// whatever the C# name is.
				return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.RouteDatabase> (JNIEnv.CallObjectMethod (Handle, id_getRoutesDatabase), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSslSocketFactory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getSslSocketFactory' and count(parameter)=0]"
		public unsafe global::Javax.Net.Ssl.SSLSocketFactory SslSocketFactory {
			[global::Android.Runtime.Register ("getSslSocketFactory", "()Ljavax/net/ssl/SSLSocketFactory;", "GetGetSslSocketFactoryHandler")]
			get {
				if (id_getSslSocketFactory == IntPtr.Zero)
					id_getSslSocketFactory = JNIEnv.GetMethodID (class_ref, "getSslSocketFactory", "()Ljavax/net/ssl/SSLSocketFactory;");
				// Wraps the returned SSLSocketFactory reference and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLSocketFactory> (JNIEnv.CallObjectMethod (Handle, id_getSslSocketFactory), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTransports;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='getTransports' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<string> Transports {
			[global::Android.Runtime.Register ("getTransports", "()Ljava/util/List;", "GetGetTransportsHandler")]
			get {
				if (id_getTransports == IntPtr.Zero)
					id_getTransports = JNIEnv.GetMethodID (class_ref, "getTransports", "()Ljava/util/List;");
				// The Java method returns a java.util.List. JavaList<string>.FromJniHandle exposes
				// it through IList<string> and takes over the local reference.
				return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTransports), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/implements[@name='java.net.URLStreamHandlerFactory']"
		static IntPtr id_createURLStreamHandler_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='createURLStreamHandler' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createURLStreamHandler", "(Ljava/lang/String;)Ljava/net/URLStreamHandler;", "")]
		public unsafe global::Java.Net.URLStreamHandler CreateURLStreamHandler (string p0)
		{
			// The ID is looked up with a String parameter signature, so the cached value serves
			// this exact overload only.
			if (id_createURLStreamHandler_Ljava_lang_String_ == IntPtr.Zero)
				id_createURLStreamHandler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createURLStreamHandler", "(Ljava/lang/String;)Ljava/net/URLStreamHandler;");
			// Converts the C# string into a new Java string local reference. That reference must
			// be freed after the call, since local references otherwise pile up in the JNI local
			// reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The Java string goes across as a JValue. GetObject takes over the returned handler's
			// local reference, so only native_p0 still needs deleting.
			global::Java.Net.URLStreamHandler __ret = global::Java.Lang.Object.GetObject<global::Java.Net.URLStreamHandler> (JNIEnv.CallObjectMethod (Handle, id_createURLStreamHandler_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The Java method has returned, so the string reference is no longer needed. The
			// handler wrapper in __ret is unaffected by this deletion.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_open_Ljava_net_URL_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='open' and count(parameter)=1 and parameter[1][@type='java.net.URL']]"
		[global::Android.Runtime.Register ("open", "(Ljava/net/URL;)Ljava/net/HttpURLConnection;", "")]
		public unsafe global::Java.Net.HttpURLConnection Open (global::Java.Net.URL p0)
		{
			if (id_open_Ljava_net_URL_ == IntPtr.Zero)
				id_open_Ljava_net_URL_ = JNIEnv.GetMethodID (class_ref, "open", "(Ljava/net/URL;)Ljava/net/HttpURLConnection;");
			// The URL argument is passed by its existing handle. No temporary reference is
			// created, so unlike CreateURLStreamHandler nothing is deleted afterwards.
			global::Java.Net.HttpURLConnection __ret = global::Java.Lang.Object.GetObject<global::Java.Net.HttpURLConnection> (JNIEnv.CallObjectMethod (Handle, id_open_Ljava_net_URL_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setAuthenticator_Lcom_squareup_okhttp_OkAuthenticator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setAuthenticator' and count(parameter)=1 and parameter[1][@type='com.squareup.okhttp.OkAuthenticator']]"
		[global::Android.Runtime.Register ("setAuthenticator", "(Lcom/squareup/okhttp/OkAuthenticator;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetAuthenticator (global::Squareup.OkHttp.IOkAuthenticator p0)
		{
			if (id_setAuthenticator_Lcom_squareup_okhttp_OkAuthenticator_ == IntPtr.Zero)
				id_setAuthenticator_Lcom_squareup_okhttp_OkAuthenticator_ = JNIEnv.GetMethodID (class_ref, "setAuthenticator", "(Lcom/squareup/okhttp/OkAuthenticator;)Lcom/squareup/okhttp/OkHttpClient;");
			// Returns the OkHttpClient reference produced by the Java setter, wrapped like any
			// other object result. The return type lets further calls be chained on that wrapper.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setAuthenticator_Lcom_squareup_okhttp_OkAuthenticator_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setConnectTimeout_JLjava_util_concurrent_TimeUnit_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setConnectTimeout' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
		[global::Android.Runtime.Register ("setConnectTimeout", "(JLjava/util/concurrent/TimeUnit;)V", "")]
		public unsafe void SetConnectTimeout (long p0, global::Java.Util.Concurrent.TimeUnit p1)
		{
			if (id_setConnectTimeout_JLjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
				id_setConnectTimeout_JLjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID (class_ref, "setConnectTimeout", "(JLjava/util/concurrent/TimeUnit;)V");
			// A void call with two arguments: p0 goes across as a JNI long and p1 as the TimeUnit
			// object's handle. For example, SetConnectTimeout(15, TimeUnit.Seconds) passes 15 and
			// the Seconds constant, and only the Java method interprets the unit.
			JNIEnv.CallVoidMethod (Handle, id_setConnectTimeout_JLjava_util_concurrent_TimeUnit_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_setConnectionPool_Lcom_squareup_okhttp_ConnectionPool_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setConnectionPool' and count(parameter)=1 and parameter[1][@type='com.squareup.okhttp.ConnectionPool']]"
		[global::Android.Runtime.Register ("setConnectionPool", "(Lcom/squareup/okhttp/ConnectionPool;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetConnectionPool (global::Squareup.OkHttp.ConnectionPool p0)
		{
			if (id_setConnectionPool_Lcom_squareup_okhttp_ConnectionPool_ == IntPtr.Zero)
				id_setConnectionPool_Lcom_squareup_okhttp_ConnectionPool_ = JNIEnv.GetMethodID (class_ref, "setConnectionPool", "(Lcom/squareup/okhttp/ConnectionPool;)Lcom/squareup/okhttp/OkHttpClient;");
			// The pool's handle is passed directly, and this wrapper takes no ownership of p0.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setConnectionPool_Lcom_squareup_okhttp_ConnectionPool_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setCookieHandler_Ljava_net_CookieHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setCookieHandler' and count(parameter)=1 and parameter[1][@type='java.net.CookieHandler']]"
		[global::Android.Runtime.Register ("setCookieHandler", "(Ljava/net/CookieHandler;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetCookieHandler (global::Java.Net.CookieHandler p0)
		{
			if (id_setCookieHandler_Ljava_net_CookieHandler_ == IntPtr.Zero)
				id_setCookieHandler_Ljava_net_CookieHandler_ = JNIEnv.GetMethodID (class_ref, "setCookieHandler", "(Ljava/net/CookieHandler;)Lcom/squareup/okhttp/OkHttpClient;");
			// Same pattern as SetAuthenticator, with the platform CookieHandler passed by its
			// handle.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setCookieHandler_Ljava_net_CookieHandler_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setFollowProtocolRedirects_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setFollowProtocolRedirects' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setFollowProtocolRedirects", "(Z)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetFollowProtocolRedirects (bool p0)
		{
			if (id_setFollowProtocolRedirects_Z == IntPtr.Zero)
				id_setFollowProtocolRedirects_Z = JNIEnv.GetMethodID (class_ref, "setFollowProtocolRedirects", "(Z)Lcom/squareup/okhttp/OkHttpClient;");
			// Unlike the neighbouring setters, the result is returned without a local __ret, but
			// the wrapping and ownership are the same.
			return global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setFollowProtocolRedirects_Z, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_setHostnameVerifier_Ljavax_net_ssl_HostnameVerifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setHostnameVerifier' and count(parameter)=1 and parameter[1][@type='javax.net.ssl.HostnameVerifier']]"
		[global::Android.Runtime.Register ("setHostnameVerifier", "(Ljavax/net/ssl/HostnameVerifier;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetHostnameVerifier (global::Javax.Net.Ssl.IHostnameVerifier p0)
		{
			if (id_setHostnameVerifier_Ljavax_net_ssl_HostnameVerifier_ == IntPtr.Zero)
				id_setHostnameVerifier_Ljavax_net_ssl_HostnameVerifier_ = JNIEnv.GetMethodID (class_ref, "setHostnameVerifier", "(Ljavax/net/ssl/HostnameVerifier;)Lcom/squareup/okhttp/OkHttpClient;");
			// The verifier is passed through its interface handle, so a Java implementation or a
			// managed one with a Java peer can be supplied.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setHostnameVerifier_Ljavax_net_ssl_HostnameVerifier_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setProxy_Ljava_net_Proxy_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setProxy' and count(parameter)=1 and parameter[1][@type='java.net.Proxy']]"
		[global::Android.Runtime.Register ("setProxy", "(Ljava/net/Proxy;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetProxy (global::Java.Net.Proxy p0)
		{
			if (id_setProxy_Ljava_net_Proxy_ == IntPtr.Zero)
				id_setProxy_Ljava_net_Proxy_ = JNIEnv.GetMethodID (class_ref, "setProxy", "(Ljava/net/Proxy;)Lcom/squareup/okhttp/OkHttpClient;");
			// Each setter caches its own method ID under a name built from the Java parameter
			// signature. An overload with other parameter types would need its own field and
			// lookup.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setProxy_Ljava_net_Proxy_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setProxySelector_Ljava_net_ProxySelector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setProxySelector' and count(parameter)=1 and parameter[1][@type='java.net.ProxySelector']]"
		[global::Android.Runtime.Register ("setProxySelector", "(Ljava/net/ProxySelector;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetProxySelector (global::Java.Net.ProxySelector p0)
		{
			if (id_setProxySelector_Ljava_net_ProxySelector_ == IntPtr.Zero)
				id_setProxySelector_Ljava_net_ProxySelector_ = JNIEnv.GetMethodID (class_ref, "setProxySelector", "(Ljava/net/ProxySelector;)Lcom/squareup/okhttp/OkHttpClient;");
			// Same single-argument pattern: the ID is resolved once, the argument handle is
			// passed, and the returned client is wrapped.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setProxySelector_Ljava_net_ProxySelector_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setReadTimeout_JLjava_util_concurrent_TimeUnit_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setReadTimeout' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
		[global::Android.Runtime.Register ("setReadTimeout", "(JLjava/util/concurrent/TimeUnit;)V", "")]
		public unsafe void SetReadTimeout (long p0, global::Java.Util.Concurrent.TimeUnit p1)
		{
			if (id_setReadTimeout_JLjava_util_concurrent_TimeUnit_ == IntPtr.Zero)
				id_setReadTimeout_JLjava_util_concurrent_TimeUnit_ = JNIEnv.GetMethodID (class_ref, "setReadTimeout", "(JLjava/util/concurrent/TimeUnit;)V");
			// Mirrors SetConnectTimeout: a long amount and a TimeUnit with no return value, so
			// unlike most setters here it cannot be chained.
			JNIEnv.CallVoidMethod (Handle, id_setReadTimeout_JLjava_util_concurrent_TimeUnit_, new JValue (p0), new JValue (p1));
		}

		static IntPtr id_setResponseCache_Ljava_net_ResponseCache_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setResponseCache' and count(parameter)=1 and parameter[1][@type='java.net.ResponseCache']]"
		[global::Android.Runtime.Register ("setResponseCache", "(Ljava/net/ResponseCache;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetResponseCache (global::Java.Net.ResponseCache p0)
		{
			if (id_setResponseCache_Ljava_net_ResponseCache_ == IntPtr.Zero)
				id_setResponseCache_Ljava_net_ResponseCache_ = JNIEnv.GetMethodID (class_ref, "setResponseCache", "(Ljava/net/ResponseCache;)Lcom/squareup/okhttp/OkHttpClient;");
			// Takes a java.net.ResponseCache, which matches the ResponseCache getter rather than
			// OkResponseCache.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setResponseCache_Ljava_net_ResponseCache_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setSslSocketFactory_Ljavax_net_ssl_SSLSocketFactory_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setSslSocketFactory' and count(parameter)=1 and parameter[1][@type='javax.net.ssl.SSLSocketFactory']]"
		[global::Android.Runtime.Register ("setSslSocketFactory", "(Ljavax/net/ssl/SSLSocketFactory;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetSslSocketFactory (global::Javax.Net.Ssl.SSLSocketFactory p0)
		{
			if (id_setSslSocketFactory_Ljavax_net_ssl_SSLSocketFactory_ == IntPtr.Zero)
				id_setSslSocketFactory_Ljavax_net_ssl_SSLSocketFactory_ = JNIEnv.GetMethodID (class_ref, "setSslSocketFactory", "(Ljavax/net/ssl/SSLSocketFactory;)Lcom/squareup/okhttp/OkHttpClient;");
			// The factory's handle is passed as is, and the returned client reference is taken
			// over by its wrapper.
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setSslSocketFactory_Ljavax_net_ssl_SSLSocketFactory_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setTransports_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.okhttp']/class[@name='OkHttpClient']/method[@name='setTransports' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register ("setTransports", "(Ljava/util/List;)Lcom/squareup/okhttp/OkHttpClient;", "")]
		public unsafe global::Squareup.OkHttp.OkHttpClient SetTransports (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_setTransports_Ljava_util_List_ == IntPtr.Zero)
				id_setTransports_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setTransports", "(Ljava/util/List;)Lcom/squareup/okhttp/OkHttpClient;");
			// Builds a Java list local reference from the IList<string>. It is released after the
			// call, as in CreateURLStreamHandler.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			global::Squareup.OkHttp.OkHttpClient __ret = global::Java.Lang.Object.GetObject<global::Squareup.OkHttp.OkHttpClient> (JNIEnv.CallObjectMethod (Handle, id_setTransports_Ljava_util_List_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The list reference is deleted only after the call, because the Java method uses it
			// while running. The wrapped result in __ret holds its own reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
