// Replacement for the SQLite.Net ORM: the mapping attributes the entities carry.
using System;

namespace SQLite.Net.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class PrimaryKeyAttribute : Attribute
	{
	}

	/// <summary>
	/// Unlike SQLite.Net's, this carries no Name, Order or Unique.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class IndexedAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class IgnoreAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class ColumnAttribute : Attribute
	{
		public ColumnAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class MaxLengthAttribute : Attribute
	{
		public MaxLengthAttribute(int length)
		{
			Value = length;
		}

		public int Value { get; private set; }
	}
}
