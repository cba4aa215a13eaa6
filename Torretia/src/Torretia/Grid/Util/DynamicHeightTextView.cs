/*
 * Wraps a Java TextView subclass whose only extra member is a double height ratio, and has the
 * same shape as the image view proxy. Creating an instance starts and then finishes construction
 * of a Java object through JNIEnv and binds its handle. The JNI class reference and method IDs are
 * looked up lazily and kept in static fields. HeightRatio calls into Java, while
 * GetGetHeightRatioHandler and GetSetHeightRatio_DHandler supply the delegates through which Java
 * calls back into managed code for overridden accessors.
 */
using System;
using Android.Runtime;

namespace Torretia.Grid.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightTextView']"
	[global::Android.Runtime.Register ("com/torretia/android/grid/util/DynamicHeightTextView", DoNotGenerateAcw=true)]
	public class DynamicHeightTextView : global::Android.Widget.TextView {
		/// <summary>
		/// Cache for the Java class reference; it stays zero until class_ref first calls FindClass.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torretia/android/grid/util/DynamicHeightTextView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in HeightRatio; a mismatch means the instance is a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DynamicHeightTextView); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of constructing a new Java object.
		/// </summary>
		protected DynamicHeightTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightTextView']/constructor[@name='DynamicHeightTextView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe DynamicHeightTextView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java peer is already bound, avoiding a second Java object
			// for one managed instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Subclasses take this path because their Java class differs; the JNI signature in
				// __id still selects the (Context, AttributeSet) constructor.
				if (GetType () != typeof (DynamicHeightTextView)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// The constructor method ID is fetched once and reused by later instances of this
				// exact type.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightTextView']/constructor[@name='DynamicHeightTextView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DynamicHeightTextView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Single-argument variant: same flow, with only the Context in the argument array.
				if (GetType () != typeof (DynamicHeightTextView)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		static Delegate cb_getHeightRatio;
#pragma warning disable 0169
		static Delegate GetGetHeightRatioHandler ()
		{
			if (cb_getHeightRatio == null)
				cb_getHeightRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHeightRatio);
			return cb_getHeightRatio;
		}

		/// <summary>
		/// Called from Java with the JNI environment and a reference to the Java object. The
		/// reference stays owned by the caller (DoNotTransfer), and the returned value is whatever
		/// the managed getter, possibly overridden, yields.
		/// </summary>
		static double n_GetHeightRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Torretia.Grid.Util.DynamicHeightTextView __this = global::Java.Lang.Object.GetObject<global::Torretia.Grid.Util.DynamicHeightTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeightRatio;
		}
#pragma warning restore 0169

		static Delegate cb_setHeightRatio_D;
#pragma warning disable 0169
		static Delegate GetSetHeightRatio_DHandler ()
		{
			// Lazily wraps n_SetHeightRatio_D in a JNI-callable delegate and keeps it for reuse.
			if (cb_setHeightRatio_D == null)
				cb_setHeightRatio_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetHeightRatio_D);
			return cb_setHeightRatio_D;
		}

		static void n_SetHeightRatio_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Torretia.Grid.Util.DynamicHeightTextView __this = global::Java.Lang.Object.GetObject<global::Torretia.Grid.Util.DynamicHeightTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HeightRatio = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getHeightRatio;
		static IntPtr id_setHeightRatio_D;
		public virtual unsafe double HeightRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightTextView']/method[@name='getHeightRatio' and count(parameter)=0]"
			[Register ("getHeightRatio", "()D", "GetGetHeightRatioHandler")]
			get {
				if (id_getHeightRatio == IntPtr.Zero)
					id_getHeightRatio = JNIEnv.GetMethodID (class_ref, "getHeightRatio", "()D");
				// Example: for a DynamicHeightTextView itself, GetType() equals ThresholdType and
				// getHeightRatio is invoked virtually. For a managed subclass, the Java method is
				// invoked non-virtually on ThresholdClass, so base.HeightRatio from an override
				// reaches the Java implementation instead of re-entering the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_getHeightRatio);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeightRatio", "()D"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightTextView']/method[@name='setHeightRatio' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setHeightRatio", "(D)V", "GetSetHeightRatio_DHandler")]
			set {
				if (id_setHeightRatio_D == IntPtr.Zero)
					id_setHeightRatio_D = JNIEnv.GetMethodID (class_ref, "setHeightRatio", "(D)V");
				// The setter mirrors this split; its non-virtual branch resolves the method ID on
				// each call instead of using the cached field.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setHeightRatio_D, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeightRatio", "(D)V"), new JValue (value));
			}
		}

	}
}
