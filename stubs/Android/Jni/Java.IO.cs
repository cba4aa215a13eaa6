// Stand-in for the Mono.Android JNI surface (Java.IO), with no Java VM: the types the bindings' signatures name.
using Android.Runtime;

namespace Java.IO
{
	[Register("java/io/Closeable")]
	public interface ICloseable : IJavaObject
	{
		void Close();
	}
}
