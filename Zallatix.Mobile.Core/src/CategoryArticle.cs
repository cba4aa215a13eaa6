/*
 * Links categories to articles as an indexed join row with prefixed column names; ArticleId is
 * capped at 40 characters.
 */
using SQLite.Net.Attributes;

namespace Zallatix.Mobile.Core
{
	public class CategoryArticle
	{
		[Indexed, Column("CategoryArticle_CategoryId")]
		public string CategoryId { get; set; }

		[Indexed, Column("CategoryArticle_ArticleId"), MaxLength(40)]
		public string ArticleId { get; set; }
	}
}
