// Stand-in for the Mono.Android JNI surface (Android.Runtime.IJavaObject), with no Java VM.
using System;

namespace Android.Runtime
{
	/// <summary>A managed object that stands for a Java object; Handle is its JNI reference (zero here, as no Java VM runs).</summary>
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}
