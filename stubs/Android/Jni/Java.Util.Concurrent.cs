// Stand-in for the Mono.Android JNI surface (Java.Util.Concurrent), with no Java VM: the types the bindings' signatures name.
using Android.Runtime;

namespace Java.Util.Concurrent
{
	/// <summary>The Java enum of time units (seconds, milliseconds, ...); its constants live in the Java VM.</summary>
	[Register("java/util/concurrent/TimeUnit", DoNotGenerateAcw = true)]
	public abstract class TimeUnit : Java.Lang.Object
	{
	}
}
