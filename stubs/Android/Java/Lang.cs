// Stand-in for Mono.Android (Java.Lang): the managed peer base class, Java strings and longs, runtime exceptions.
using System;
using System.Globalization;

namespace Java.Lang
{
	/// <summary>
	/// Base of every platform object. No Java VM runs here, so the handle stays zero; the JNI helper adds the
	/// binding members (Jni/) as partial additions.
	/// </summary>
	public partial class Object : IDisposable
	{
		IntPtr handle;

		public Object()
		{
		}

		protected Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			this.handle = handle;
		}

		public IntPtr Handle {
			get { return handle; }
		}

		/// <summary>Sets the handle field; the JNI helper's SetHandle goes through here.</summary>
		internal void SetHandleField(IntPtr value)
		{
			handle = value;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public static implicit operator Object(string value)
		{
			return value == null ? null : new String(value);
		}
	}

	/// <summary>A Java string: a managed string in a peer.</summary>
	public sealed class String : Object
	{
		readonly string value;

		public String(string value)
		{
			this.value = value ?? throw new ArgumentNullException(nameof(value));
		}

		public override string ToString() => value;
	}

	public sealed class Long : Object
	{
		readonly long value;

		public Long(long value)
		{
			this.value = value;
		}

		public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>A Java runtime failure, as the platform raises it (for example a typeface whose asset is missing).</summary>
	public class RuntimeException : System.Exception
	{
		public RuntimeException(string message) : base(message)
		{
		}
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>
	/// The generated Resource classes call UpdateIdValues from their static constructors; it runs the app's own
	/// Resource.UpdateIdValues once, which copies its ids into the libraries' Resource classes.
	/// </summary>
	public static class ResourceIdManager
	{
		static bool updated;

		public static void UpdateIdValues()
		{
			if (updated)
				return;
			var assembly = Android.App.Device.FindAppAssembly();
			if (assembly == null)
				return;
			updated = true;
			foreach (var type in assembly.GetTypes()) {
				if (type.Name != "Resource" || type.IsNested)
					continue;
				var method = type.GetMethod("UpdateIdValues", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke(null, null);
					return;
				}
			}
		}
	}
}
