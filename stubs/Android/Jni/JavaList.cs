// Stand-in for the Mono.Android JNI surface (Android.Runtime.JavaList<T>), with no Java VM.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	/// <summary>A java.util.List seen from managed code: the bindings pass lists through it in both directions.</summary>
	[Register("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : Java.Lang.Object
	{
		/// <summary>Wraps the Java list behind handle; the null reference gives null.</summary>
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			throw new NotSupportedException("No Java VM: java/util/List.size()I");
		}

		/// <summary>Copies the managed list into a new Java list and gives its local reference; null gives the null reference.</summary>
		public static IntPtr ToLocalJniHandle(IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			throw new NotSupportedException("No Java VM: java/util/ArrayList.<init>()V");
		}
	}
}
