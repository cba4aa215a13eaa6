// Stand-in for the Mono.Android JNI surface (Android.Runtime.JavaDictionary<K, V>), with no Java VM.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	/// <summary>A java.util.Map seen from managed code: the bindings pass maps through it in both directions.</summary>
	[Register("java/util/HashMap", DoNotGenerateAcw = true)]
	public class JavaDictionary<K, V> : Java.Lang.Object
	{
		/// <summary>Wraps the Java map behind handle; the null reference gives null.</summary>
		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			throw new NotSupportedException("No Java VM: java/util/Map.entrySet()Ljava/util/Set;");
		}

		/// <summary>Copies the managed map into a new Java map and gives its local reference; null gives the null reference.</summary>
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			throw new NotSupportedException("No Java VM: java/util/HashMap.<init>()V");
		}
	}
}
