/*
 * Binds a Java authenticator interface for .NET code. The type's Register attribute maps it to the
 * Java interface and names IOkAuthenticatorInvoker as the wrapper for Java-side instances. Each
 * method's Register attribute gives the JNI signature and a handler getter in that invoker.
 */
using System;
using Android.Runtime;

namespace Squareup.OkHttp {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.squareup.okhttp']/interface[@name='OkAuthenticator']"
	[global::Android.Runtime.Register ("com/squareup/okhttp/OkAuthenticator", "", "Squareup.OkHttp.IOkAuthenticatorInvoker")]
	public partial interface IOkAuthenticator : global::Android.Runtime.IJavaObject, IDisposable {
		
		/// <summary>
		/// Maps to Java authenticate, which takes a Proxy, a URL and a java.util.List surfaced here
		/// as IList of challenges, and returns a credential.
		/// </summary>
		[global::Android.Runtime.Register ("authenticate", "(Ljava/net/Proxy;Ljava/net/URL;Ljava/util/List;)Lcom/squareup/okhttp/OkAuthenticator$Credential;", "GetAuthenticate_Ljava_net_Proxy_Ljava_net_URL_Ljava_util_List_Handler:Squareup.OkHttp.IOkAuthenticatorInvoker, Picasso")]
		global::Squareup.OkHttp.OkAuthenticatorCredential Authenticate (global::Java.Net.Proxy p0, global::Java.Net.URL p1, global::System.Collections.Generic.IList<global::Squareup.OkHttp.OkAuthenticatorChallenge> p2);

		/// <summary>
		/// Same parameter and return types as Authenticate, but bound to the separate Java method
		/// authenticateProxy through its own handler.
		/// </summary>
		[global::Android.Runtime.Register ("authenticateProxy", "(Ljava/net/Proxy;Ljava/net/URL;Ljava/util/List;)Lcom/squareup/okhttp/OkAuthenticator$Credential;", "GetAuthenticateProxy_Ljava_net_Proxy_Ljava_net_URL_Ljava_util_List_Handler:Squareup.OkHttp.IOkAuthenticatorInvoker, Picasso")]
		global::Squareup.OkHttp.OkAuthenticatorCredential AuthenticateProxy (global::Java.Net.Proxy p0, global::Java.Net.URL p1, global::System.Collections.Generic.IList<global::Squareup.OkHttp.OkAuthenticatorChallenge> p2);
	}
}
