// Stand-in for the Mono.Android JNI surface (Javax.Net.Ssl), with no Java VM: the types the bindings' signatures name.
using Android.Runtime;

namespace Javax.Net.Ssl
{
	[Register("javax/net/ssl/HostnameVerifier")]
	public interface IHostnameVerifier : IJavaObject
	{
	}

	[Register("javax/net/ssl/SSLSocketFactory", DoNotGenerateAcw = true)]
	public abstract class SSLSocketFactory : Java.Lang.Object
	{
	}
}
