// Stand-in for the Mono.Android JNI surface (Java.Lang.Object's binding members), with no Java VM.
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>The members that generated bindings use on their base class: the handle and peer lookups.</summary>
	public partial class Object : IJavaObject
	{
		/// <summary>The Java class where the binding ends and managed subclasses begin; a binding overrides it with its own class.</summary>
		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass("java/lang/Object"); }
		}

		/// <summary>The managed type that matches ThresholdClass: a call from any other (sub)type goes to Java nonvirtually.</summary>
		protected virtual Type ThresholdType {
			get { return typeof(Object); }
		}

		/// <summary>Binds this peer to a Java reference, as a constructor that created the Java object does.</summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			SetHandleField(value);
		}

		/// <summary>The managed peer of the Java object behind handle; the null reference gives null.</summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			// Finding or making the peer needs the object's Java class, which only a Java VM can tell.
			throw new NotSupportedException("No Java VM: java/lang/Object.getClass()Ljava/lang/Class; to wrap as " + typeof(T).FullName);
		}

		/// <summary>As GetObject(handle, transfer), for a native callback that also gets its JNI environment.</summary>
		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T>(handle, transfer);
		}
	}
}
