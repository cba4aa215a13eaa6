// Stand-in for the Mono.Android JNI surface (Android.Runtime.JNINativeWrapper), with no Java VM.
using System;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		/// <summary>Gives the delegate that Java calls for a registered native method. With no Java VM there is no
		/// pending Java exception to raise from it, so the handler's own delegate is handed back as it is.</summary>
		public static Delegate CreateDelegate(Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException(nameof(dlg));
			return dlg;
		}
	}
}
