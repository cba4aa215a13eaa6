// Stand-in for the Mono.Android JNI surface (Android.Runtime.JValue), with no Java VM.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	/// <summary>One JNI call argument: a union of the primitive kinds and an object reference, laid out as C's jvalue.</summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] readonly bool z;
		[FieldOffset(0)] readonly int i;
		[FieldOffset(0)] readonly long j;
		[FieldOffset(0)] readonly double d;
		[FieldOffset(0)] readonly IntPtr l;

		public JValue(bool value) : this() { z = value; }

		public JValue(int value) : this() { i = value; }

		public JValue(long value) : this() { j = value; }

		public JValue(double value) : this() { d = value; }

		public JValue(IntPtr value) : this() { l = value; }

		/// <summary>A Java object travels as its reference; null travels as the null reference.</summary>
		public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
	}
}
