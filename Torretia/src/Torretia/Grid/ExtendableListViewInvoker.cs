/*
 * Wraps a Java ExtendableListView from its JNI handle and forwards the adapter property to the
 * Java getAdapter and setAdapter methods, looking up each method ID on first use and reusing it
 * afterwards.
 */
using System;
using Android.Runtime;

namespace Torretia.Grid {
	[global::Android.Runtime.RegisterAttribute ("com/torretia/android/grid/ExtendableListView", DoNotGenerateAcw=true)]
	internal class ExtendableListViewInvoker : global::Torretia.Grid.ExtendableListView {
		/// <summary>
		/// Shared by all instances; IntPtr.Zero means the ID has not been looked up yet.
		/// </summary>
		static IntPtr id_getAdapter;
		static IntPtr id_setAdapter_Ljava_lang_Object_;

		/// <summary>
		/// The transfer argument tells the wrapper how to treat ownership of the handle's JNI
		/// reference.
		/// </summary>
		public ExtendableListViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExtendableListViewInvoker); }
		}

		protected override unsafe global::Java.Lang.Object RawAdapter {
			[global::Android.Runtime.RegisterAttribute ("getAdapter", "()Ljava/lang/Object;", "GetGetRawAdapterHandler")]
			get {
				if (id_getAdapter == IntPtr.Zero)
					id_getAdapter = JNIEnv.GetMethodID (class_ref, "getAdapter", "()Ljava/lang/Object;");
				// TransferLocalRef hands the returned local reference to the wrapper that
				// GetObject produces.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getAdapter), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.RegisterAttribute ("setAdapter", "(Ljava/lang/Object;)V", "GetSetRawAdapter_Ljava_lang_Object_Handler")]
			set {
				if (id_setAdapter_Ljava_lang_Object_ == IntPtr.Zero)
					id_setAdapter_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setAdapter", "(Ljava/lang/Object;)V");
				JNIEnv.CallVoidMethod (Handle, id_setAdapter_Ljava_lang_Object_, new JValue (value));
			}
		}
	}
}
