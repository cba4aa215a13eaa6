// Replacement for the SQLite.Net ORM: maps an entity type to its table and columns.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SQLite.Net.Attributes;

namespace SQLite.Net
{
	/// <summary>
	/// One table per type, named after the type; one column per public read-write property
	/// without [Ignore], named by [Column] or else by the property.
	/// </summary>
	internal class TableMapping
	{
		static readonly ConcurrentDictionary<Type, TableMapping> mappings = new ConcurrentDictionary<Type, TableMapping>();

		TableMapping(Type type)
		{
			TableName = type.Name;
			Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.GetGetMethod() != null && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0)
				.Where(p => p.GetCustomAttribute<IgnoreAttribute>() == null)
				.Select(p => new ColumnMapping(p))
				.ToArray();
			PrimaryKey = Columns.FirstOrDefault(c => c.IsPrimaryKey);
		}

		public string TableName { get; private set; }
		public ColumnMapping[] Columns { get; private set; }
		public ColumnMapping PrimaryKey { get; private set; }

		public string QuotedTableName
		{
			get { return Quote(TableName); }
		}

		public string SelectColumns
		{
			get { return string.Join(", ", Columns.Select(c => Quote(c.Name))); }
		}

		public static TableMapping Get(Type type)
		{
			return mappings.GetOrAdd(type, t => new TableMapping(t));
		}

		public static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}
	}

	internal class ColumnMapping
	{
		readonly PropertyInfo property;

		public ColumnMapping(PropertyInfo property)
		{
			this.property = property;
			var column = property.GetCustomAttribute<ColumnAttribute>();
			Name = column != null ? column.Name : property.Name;
			IsPrimaryKey = property.GetCustomAttribute<PrimaryKeyAttribute>() != null;
			IsIndexed = property.GetCustomAttribute<IndexedAttribute>() != null;
			var maxLength = property.GetCustomAttribute<MaxLengthAttribute>();
			MaxLength = maxLength != null ? maxLength.Value : (int?)null;
		}

		public string Name { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public bool IsIndexed { get; private set; }
		public int? MaxLength { get; private set; }

		Type ValueType
		{
			get { return Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType; }
		}

		/// <summary>
		/// The column's definition in CREATE TABLE; bool, int and long are stored as integers.
		/// </summary>
		public string Definition
		{
			get
			{
				string sqlType;
				var type = ValueType;
				if (type == typeof(string))
				{
					sqlType = MaxLength.HasValue ? "varchar(" + MaxLength.Value + ")" : "varchar";
				}
				else if (type == typeof(bool) || type == typeof(int) || type == typeof(long))
				{
					sqlType = "integer";
				}
				else if (type == typeof(float) || type == typeof(double))
				{
					sqlType = "float";
				}
				else
				{
					// Only string, bool, int, long, float and double (or their nullable forms) get
					// a column here, so other property types throw; SQLite.Net also stores types
					// such as DateTime, enums, byte[] and Guid.
					throw new NotSupportedException("Don't know how to store " + property.PropertyType + " (" + property.DeclaringType.Name + "." + property.Name + ")");
				}

				return TableMapping.Quote(Name) + " " + sqlType + (IsPrimaryKey ? " primary key not null" : string.Empty);
			}
		}

		public object GetDbValue(object entity)
		{
			var value = property.GetValue(entity);
			if (value == null)
			{
				return DBNull.Value;
			}

			if (value is bool)
			{
				return (bool)value ? 1L : 0L;
			}

			return value;
		}

		public void SetFromDb(object entity, object value)
		{
			if (value == null || value is DBNull)
			{
				return;
			}

			var type = ValueType;
			object converted;
			if (type == typeof(bool))
			{
				converted = Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
			}
			else
			{
				converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}

			property.SetValue(entity, converted);
		}
	}
}
