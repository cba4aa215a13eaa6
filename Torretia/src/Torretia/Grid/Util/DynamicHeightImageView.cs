/*
 * Managed proxy for a Java ImageView subclass that exposes a double height ratio. The constructors
 * create the Java peer and bind it to the managed object, while class_ref and the static method-ID
 * fields cache JNI lookups on first use. HeightRatio forwards reads and writes to the Java
 * getHeightRatio and setHeightRatio methods. In the other direction, the handler getters named in
 * the Register attributes build delegates around the n_ callbacks, which Java invokes to reach a
 * managed override of HeightRatio.
 */
using System;
using Android.Runtime;

namespace Torretia.Grid.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightImageView']"
	[global::Android.Runtime.Register ("com/torretia/android/grid/util/DynamicHeightImageView", DoNotGenerateAcw=true)]
	public class DynamicHeightImageView : global::Android.Widget.ImageView {
		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first class_ref read and reused afterwards. 'new'
		/// hides the base class's member of the same name, so this proxy keeps its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torretia/android/grid/util/DynamicHeightImageView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify the exact Java and managed types this proxy
		/// binds, which lets HeightRatio tell when it is running on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DynamicHeightImageView); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; transfer
		/// says whether the wrapper takes over javaReference.
		/// </summary>
		protected DynamicHeightImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightImageView']/constructor[@name='DynamicHeightImageView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe DynamicHeightImageView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so creating another one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// For a managed subclass, the Java peer is created from GetType(), so that
				// subclass's own Java counterpart is instantiated instead of this base Java class.
				if (GetType () != typeof (DynamicHeightImageView)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", __id);
				// SetHandle runs between starting and finishing creation. This way the managed
				// object takes over the new local reference and is bound before
				// FinishCreateInstance runs the Java constructor.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightImageView']/constructor[@name='DynamicHeightImageView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DynamicHeightImageView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () != typeof (DynamicHeightImageView)) {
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
			// The delegate is created once and cached, so every Java call shares it.
			if (cb_getHeightRatio == null)
				cb_getHeightRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetHeightRatio);
			return cb_getHeightRatio;
		}

		/// <summary>
		/// Entry point for Java calls to getHeightRatio. It finds the managed wrapper for
		/// native__this without taking ownership of the reference, then reads HeightRatio, which
		/// dispatches to any managed override.
		/// </summary>
		static double n_GetHeightRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Torretia.Grid.Util.DynamicHeightImageView __this = global::Java.Lang.Object.GetObject<global::Torretia.Grid.Util.DynamicHeightImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeightRatio;
		}
#pragma warning restore 0169

		static Delegate cb_setHeightRatio_D;
#pragma warning disable 0169
		static Delegate GetSetHeightRatio_DHandler ()
		{
			if (cb_setHeightRatio_D == null)
				cb_setHeightRatio_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetHeightRatio_D);
			return cb_setHeightRatio_D;
		}

		/// <summary>
		/// Setter counterpart: forwards the double that Java passed to the managed HeightRatio
		/// setter.
		/// </summary>
		static void n_SetHeightRatio_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Torretia.Grid.Util.DynamicHeightImageView __this = global::Java.Lang.Object.GetObject<global::Torretia.Grid.Util.DynamicHeightImageView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HeightRatio = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getHeightRatio;
		static IntPtr id_setHeightRatio_D;
		public virtual unsafe double HeightRatio {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightImageView']/method[@name='getHeightRatio' and count(parameter)=0]"
			[Register ("getHeightRatio", "()D", "GetGetHeightRatioHandler")]
			get {
				if (id_getHeightRatio == IntPtr.Zero)
					id_getHeightRatio = JNIEnv.GetMethodID (class_ref, "getHeightRatio", "()D");
				// On an exact instance, a normal virtual JNI call is enough. On a managed
				// subclass, the call must be non-virtual against ThresholdClass. A virtual call
				// would reach the Java override and come back through n_GetHeightRatio into the
				// managed override, so an override that calls base.HeightRatio would recurse
				// without end.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_getHeightRatio);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeightRatio", "()D"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torretia.android.grid.util']/class[@name='DynamicHeightImageView']/method[@name='setHeightRatio' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setHeightRatio", "(D)V", "GetSetHeightRatio_DHandler")]
			set {
				if (id_setHeightRatio_D == IntPtr.Zero)
					id_setHeightRatio_D = JNIEnv.GetMethodID (class_ref, "setHeightRatio", "(D)V");
				// Same virtual-versus-non-virtual choice as the getter, passing value as a single
				// JValue argument.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setHeightRatio_D, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHeightRatio", "(D)V"), new JValue (value));
			}
		}

	}
}
