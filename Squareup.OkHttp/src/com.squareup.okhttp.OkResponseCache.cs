/*
 * Declares the managed side of Java's OkResponseCache, so C# code can implement it or call a Java
 * implementation. Each member's Register attribute ties it to a Java method by name and JNI
 * signature. Calls from Java reach a managed implementation through the handler connectors.
 * Managed calls on a Java object go through IOkResponseCacheInvoker, which the interface's
 * attribute names.
 */
using System;
using Android.Runtime;

namespace Squareup.OkHttp {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.squareup.okhttp']/interface[@name='OkResponseCache']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/OkResponseCache", "", "Squareup.OkHttp.IOkResponseCacheInvoker")]
	public partial interface IOkResponseCache : global::Android.Runtime.IJavaObject, IDisposable {

		/// <summary>
		/// Each handler string names the connector in IOkResponseCacheInvoker in the Picasso
		/// assembly; name, JNI signature and handler must match the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("get", "(Ljava/net/URI;Ljava/lang/String;Ljava/util/Map;)Ljava/net/CacheResponse;", "GetGet_Ljava_net_URI_Ljava_lang_String_Ljava_util_Map_Handler:Squareup.OkHttp.IOkResponseCacheInvoker, Picasso")]
		global::Java.Net.CacheResponse Get (global::Java.Net.URI p0, string p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2);

		/// <summary>
		/// The JNI signature takes the String first and the URI second, the reverse of Get's order.
		/// </summary>
		[global::Android.Runtime.Register ("maybeRemove", "(Ljava/lang/String;Ljava/net/URI;)V", "GetMaybeRemove_Ljava_lang_String_Ljava_net_URI_Handler:Squareup.OkHttp.IOkResponseCacheInvoker, Picasso")]
		void MaybeRemove (string p0, global::Java.Net.URI p1);

		/// <summary>
		/// Takes the URI and the open connection and returns the java.net.CacheRequest that the
		/// response body is written through.
		/// </summary>
		[global::Android.Runtime.Register ("put", "(Ljava/net/URI;Ljava/net/URLConnection;)Ljava/net/CacheRequest;", "GetPut_Ljava_net_URI_Ljava_net_URLConnection_Handler:Squareup.OkHttp.IOkResponseCacheInvoker, Picasso")]
		global::Java.Net.CacheRequest Put (global::Java.Net.URI p0, global::Java.Net.URLConnection p1);

		/// <summary>
		/// Its signature is ()V, so it takes nothing that identifies which response was a hit.
		/// </summary>
		[global::Android.Runtime.Register ("trackConditionalCacheHit", "()V", "GetTrackConditionalCacheHitHandler:Squareup.OkHttp.IOkResponseCacheInvoker, Picasso")]
		void TrackConditionalCacheHit ();

		/// <summary>
		/// The signature names the Java ResponseSource class, so the argument travels as that
		/// wrapped Java object.
		/// </summary>
		[global::Android.Runtime.Register ("trackResponse", "(Lcom/squareup/okhttp/ResponseSource;)V", "GetTrackResponse_Lcom_squareup_okhttp_ResponseSource_Handler:Squareup.OkHttp.IOkResponseCacheInvoker, Picasso")]
		void TrackResponse (global::Squareup.OkHttp.ResponseSource p0);

		/// <summary>
		/// Takes the stored CacheResponse first and then the HttpURLConnection that carries the
		/// newer response.
		/// </summary>
		[global::Android.Runtime.Register ("update", "(Ljava/net/CacheResponse;Ljava/net/HttpURLConnection;)V", "GetUpdate_Ljava_net_CacheResponse_Ljava_net_HttpURLConnection_Handler:Squareup.OkHttp.IOkResponseCacheInvoker, Picasso")]
		void Update (global::Java.Net.CacheResponse p0, global::Java.Net.HttpURLConnection p1);
	}
}
