// Replacement for the SQLite.Net ORM: a query over one table, read from the file when enumerated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SQLite.Net
{
	/// <summary>
	/// The rows are read from the table when the query is enumerated, and the filters, order and
	/// limit run over them in memory, in the order they were added.
	/// </summary>
	public class TableQuery<T> : IEnumerable<T>
		where T : new()
	{
		readonly Func<IEnumerable<T>> source;

		internal TableQuery(SQLiteConnection connection)
			: this(() => connection.ReadAll<T>())
		{
		}

		TableQuery(Func<IEnumerable<T>> source)
		{
			this.source = source;
		}

		public TableQuery<T> Where(Expression<Func<T, bool>> predicate)
		{
			if (predicate == null) throw new ArgumentNullException("predicate");

			var compiled = predicate.Compile();
			return new TableQuery<T>(() => source().Where(compiled));
		}

		public TableQuery<T> OrderBy<TValue>(Expression<Func<T, TValue>> orderExpr)
		{
			var compiled = orderExpr.Compile();
			return new TableQuery<T>(() => source().OrderBy(compiled));
		}

		public TableQuery<T> OrderByDescending<TValue>(Expression<Func<T, TValue>> orderExpr)
		{
			var compiled = orderExpr.Compile();
			return new TableQuery<T>(() => source().OrderByDescending(compiled));
		}

		public TableQuery<T> Take(int n)
		{
			return new TableQuery<T>(() => source().Take(n));
		}

		public int Count()
		{
			return source().Count();
		}

		public T FirstOrDefault()
		{
			return source().FirstOrDefault();
		}

		public IEnumerator<T> GetEnumerator()
		{
			return source().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
