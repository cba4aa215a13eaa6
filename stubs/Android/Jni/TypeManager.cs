// Stand-in for the Mono.Android JNI surface (Java.Interop.TypeManager), with no Java VM.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	/// <summary>
	/// Maps Java class names ("pkg/Name$Inner") to managed types. A binding registers, per Java package, a lookup
	/// over its "java/name:Managed.Name" table; the table itself is read without any Java VM.
	/// </summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packageLookups = new Dictionary<string, Converter<string, Type>>();

		/// <summary>Registers one lookup per package; both arrays are matched by index.</summary>
		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
			if (packages == null)
				throw new ArgumentNullException(nameof(packages));
			if (lookups == null)
				throw new ArgumentNullException(nameof(lookups));
			if (packages.Length != lookups.Length)
				throw new ArgumentException("Each package needs exactly one lookup.", nameof(lookups));
			lock (packageLookups) {
				for (int i = 0; i < packages.Length; i++)
					packageLookups[packages[i]] = lookups[i];
			}
		}

		/// <summary>
		/// Finds javaType in the "java/name:Managed.Name" entries and gives its managed name, nested types joined
		/// with "+" so that Type.GetType resolves them; null when the table has no entry for it.
		/// </summary>
		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			if (mappings == null || javaType == null)
				return null;
			foreach (string entry in mappings) {
				int colon = entry.IndexOf(':');
				if (colon == javaType.Length && string.CompareOrdinal(entry, 0, javaType, 0, colon) == 0)
					return entry.Substring(colon + 1).Replace('/', '+');
			}
			return null;
		}
	}
}
