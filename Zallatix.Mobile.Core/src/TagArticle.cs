/*
 * SQLite join rows that pair a tag with an article; both indexed columns are stored under
 * TagArticle_-prefixed names.
 */
namespace Zallatix.Mobile.Core
{
    public class TagArticle
    {
        [SQLite.Net.Attributes.Indexed]
        [SQLite.Net.Attributes.Column("TagArticle_TagId")]
        public string TagId { get; set; }

        [SQLite.Net.Attributes.Indexed]
        [SQLite.Net.Attributes.MaxLength(40)]
        [SQLite.Net.Attributes.Column("TagArticle_ArticleId")]
        public string ArticleId { get; set; }
    }
}
