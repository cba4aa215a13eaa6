// Stand-in for the Mono.Android JNI surface (Android.Runtime.JNIEnv), with no Java VM: every call that needs Java throws.
using System;

namespace Android.Runtime
{
	/// <summary>
	/// The JNI calls the bindings make. No Java VM runs here, so each call that needs a Java class, method or object
	/// throws NotSupportedException naming what it needed. Only null references pass, as JNI defines them without
	/// the VM: a zero handle converts to null, deleting it does nothing.
	/// </summary>
	public static class JNIEnv
	{
		static NotSupportedException NoJavaVM(string needed)
		{
			return new NotSupportedException("No Java VM: " + needed);
		}

		public static IntPtr FindClass(string classname)
		{
			throw NoJavaVM(classname);
		}

		/// <summary>Resolves the class once and keeps it in cachedJniClassHandle; a class already held is reused.</summary>
		public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle != IntPtr.Zero)
				return cachedJniClassHandle;
			throw NoJavaVM(className);
		}

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
		{
			throw NoJavaVM(name + signature);
		}

		public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature)
		{
			throw NoJavaVM("static " + name + signature);
		}

		public static IntPtr GetObjectClass(IntPtr jobject)
		{
			throw NoJavaVM("java/lang/Object.getClass()Ljava/lang/Class;");
		}

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
		{
			throw NoJavaVM("IsInstanceOf");
		}

		public static string GetClassNameFromInstance(IntPtr jobject)
		{
			throw NoJavaVM("java/lang/Class.getName()Ljava/lang/String;");
		}

		public static IntPtr NewGlobalRef(IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return IntPtr.Zero;
			throw NoJavaVM("NewGlobalRef");
		}

		public static void DeleteGlobalRef(IntPtr jobject)
		{
			if (jobject != IntPtr.Zero)
				throw NoJavaVM("DeleteGlobalRef");
		}

		public static void DeleteLocalRef(IntPtr jobject)
		{
			if (jobject != IntPtr.Zero)
				throw NoJavaVM("DeleteLocalRef");
		}

		public static IntPtr NewString(string text)
		{
			if (text == null)
				return IntPtr.Zero;
			throw NoJavaVM("NewString");
		}

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			throw NoJavaVM("java/lang/String.toString()Ljava/lang/String;");
		}

		/// <summary>A new local reference to the object, for Java to take over; null gives the null reference.</summary>
		public static IntPtr ToLocalJniHandle(IJavaObject value)
		{
			if (value == null || value.Handle == IntPtr.Zero)
				return IntPtr.Zero;
			throw NoJavaVM("NewLocalRef");
		}

		// Creating a Java object: Start allocates it, Finish runs its constructor once the managed peer holds the handle.

		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			throw NoJavaVM(type.FullName + ".<init>" + jniCtorSignature);
		}

		public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
		{
			throw NoJavaVM(type.FullName + ".<init>" + jniCtorSignature);
		}

		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			throw NoJavaVM("AllocObject");
		}

		public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			throw NoJavaVM("AllocObject");
		}

		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			throw NoJavaVM("<init>" + jniCtorSignature);
		}

		public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			throw NoJavaVM("<init>" + jniCtorSignature);
		}

		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			throw NoJavaVM("CallNonvirtualVoidMethod on <init>");
		}

		public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			throw NoJavaVM("CallNonvirtualVoidMethod on <init>");
		}

		// Calls through a method id: the ids come from GetMethodID, which already needs the Java VM.

		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallBooleanMethod");
		}

		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallIntMethod");
		}

		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallLongMethod");
		}

		public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallDoubleMethod");
		}

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallObjectMethod");
		}

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallVoidMethod");
		}

		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallNonvirtualIntMethod");
		}

		public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallNonvirtualDoubleMethod");
		}

		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallNonvirtualObjectMethod");
		}

		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallNonvirtualVoidMethod");
		}

		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			throw NoJavaVM("CallStaticObjectMethod");
		}
	}
}
