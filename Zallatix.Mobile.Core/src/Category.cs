/*
 * Stores a category row, keyed by CategoryId as its SQLite primary key.
 */
using SQLite.Net.Attributes;

namespace Zallatix.Mobile.Core
{
	public class Category
	{
		[PrimaryKey]
		public string CategoryId { get; set; }
		public string Name { get; set; }
	}
}
