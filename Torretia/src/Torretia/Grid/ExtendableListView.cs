using System;
using Android.Runtime;

namespace Torretia.Grid {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torretia.android.grid']/class[@name='ExtendableListView']"
	[global::Android.Runtime.Register ("com/torretia/android/grid/ExtendableListView", DoNotGenerateAcw=true)]
	public abstract class ExtendableListView : global::Android.Widget.AbsListView {
		/// <summary>
		/// Cached global JNI reference to the Java class, filled on first use of class_ref; the
		/// invoker resolves its method ids against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torretia/android/grid/ExtendableListView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExtendableListView); }
		}

		/// <summary>
		/// Wraps an existing Java instance; the abstract class is only ever wrapped through
		/// ExtendableListViewInvoker or a managed subclass.
		/// </summary>
		protected ExtendableListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getAdapter;
#pragma warning disable 0169
		/// <summary>
		/// Named in the RawAdapter getter's Register attribute; Java reaches a managed override of
		/// getAdapter through it. Built once and cached so the delegate is not collected.
		/// </summary>
		static Delegate GetGetRawAdapterHandler ()
		{
			if (cb_getAdapter == null)
				cb_getAdapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawAdapter);
			return cb_getAdapter;
		}

		static IntPtr n_GetRawAdapter (IntPtr jnienv, IntPtr native__this)
		{
			// The returned adapter goes back as a new local reference that the Java caller owns.
			global::Torretia.Grid.ExtendableListView __this = global::Java.Lang.Object.GetObject<global::Torretia.Grid.ExtendableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RawAdapter);
		}
#pragma warning restore 0169

		static Delegate cb_setAdapter_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Setter counterpart of the getter handler, for setAdapter(Object).
		/// </summary>
		static Delegate GetSetRawAdapter_Ljava_lang_Object_Handler ()
		{
			if (cb_setAdapter_Ljava_lang_Object_ == null)
				cb_setAdapter_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRawAdapter_Ljava_lang_Object_);
			return cb_setAdapter_Ljava_lang_Object_;
		}

		static void n_SetRawAdapter_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references are borrowed from the Java caller, hence DoNotTransfer.
			global::Torretia.Grid.ExtendableListView __this = global::Java.Lang.Object.GetObject<global::Torretia.Grid.ExtendableListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RawAdapter = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The list's adapter as the Java getAdapter/setAdapter pair sees it. Abstract again here,
		/// as in the Java class; ExtendableListViewInvoker implements it with JNI calls on the
		/// wrapped Java instance.
		/// </summary>
		protected abstract override global::Java.Lang.Object RawAdapter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torretia.android.grid']/class[@name='ExtendableListView']/method[@name='getAdapter' and count(parameter)=0]"
			[Register ("getAdapter", "()Ljava/lang/Object;", "GetGetRawAdapterHandler")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torretia.android.grid']/class[@name='ExtendableListView']/method[@name='setAdapter' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setAdapter", "(Ljava/lang/Object;)V", "GetSetRawAdapter_Ljava_lang_Object_Handler")] set;
		}

	}
}
