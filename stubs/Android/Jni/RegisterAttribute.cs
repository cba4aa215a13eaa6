// Stand-in for the Mono.Android JNI surface (Android.Runtime.RegisterAttribute), with no Java VM.
using System;

namespace Android.Runtime
{
	/// <summary>Names the Java type or member a binding stands for: its Java name, its JNI signature and the connector
	/// (the handler method, and for interfaces the invoker type) through which Java reaches a managed override.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method
		| AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector)
			: this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; }

		public string Connector { get; }

		/// <summary>True when no Java wrapper class is generated: the type only wraps an existing Java class.</summary>
		public bool DoNotGenerateAcw { get; set; }
	}
}
