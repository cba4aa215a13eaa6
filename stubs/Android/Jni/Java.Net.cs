// Stand-in for the Mono.Android JNI surface (Java.Net), with no Java VM: the types the bindings' signatures name.
using System;
using Android.Runtime;

namespace Java.Net
{
	/// <summary>
	/// These classes exist only as names for the bindings' signatures. Unlike the Mono.Android
	/// bindings, they carry none of the Java methods.
	/// </summary>
	[Register("java/net/CacheRequest", DoNotGenerateAcw = true)]
	public abstract class CacheRequest : Java.Lang.Object
	{
	}

	[Register("java/net/CacheResponse", DoNotGenerateAcw = true)]
	public abstract class CacheResponse : Java.Lang.Object
	{
	}

	[Register("java/net/CookieHandler", DoNotGenerateAcw = true)]
	public abstract class CookieHandler : Java.Lang.Object
	{
	}

	[Register("java/net/URLConnection", DoNotGenerateAcw = true)]
	public abstract class URLConnection : Java.Lang.Object
	{
	}

	[Register("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
	public abstract class HttpURLConnection : URLConnection
	{
	}

	[Register("java/net/Proxy", DoNotGenerateAcw = true)]
	public class Proxy : Java.Lang.Object
	{
		protected Proxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/net/ProxySelector", DoNotGenerateAcw = true)]
	public abstract class ProxySelector : Java.Lang.Object
	{
	}

	[Register("java/net/ResponseCache", DoNotGenerateAcw = true)]
	public abstract class ResponseCache : Java.Lang.Object
	{
	}

	[Register("java/net/Socket", DoNotGenerateAcw = true)]
	public class Socket : Java.Lang.Object
	{
		protected Socket(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/net/URI", DoNotGenerateAcw = true)]
	public sealed class URI : Java.Lang.Object
	{
		/// <summary>
		/// Only the handle constructor is kept here, and it is internal. The Mono.Android binding
		/// also offers public constructors such as URI(string).
		/// </summary>
		internal URI(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/net/URL", DoNotGenerateAcw = true)]
	public sealed class URL : Java.Lang.Object
	{
		internal URL(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	[Register("java/net/URLStreamHandler", DoNotGenerateAcw = true)]
	public abstract class URLStreamHandler : Java.Lang.Object
	{
	}

	[Register("java/net/URLStreamHandlerFactory")]
	public interface IURLStreamHandlerFactory : IJavaObject
	{
		URLStreamHandler CreateURLStreamHandler(string protocol);
	}
}
