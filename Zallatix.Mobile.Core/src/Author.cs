/*
 * Stores an author row, keyed by AuthorId as its SQLite primary key.
 */
using SQLite.Net.Attributes;

namespace Zallatix.Mobile.Core
{
	public class Author : CoreEntity
	{
		[PrimaryKey]
		public string AuthorId { get; set; }
		public string Name { get; set; }
	}
}
