/*
 * SQLite row for a tag: TagId is the primary key and Name its label.
 */
namespace Zallatix.Mobile.Core
{
    public class Tag
    {
        #region Properties

        [SQLite.Net.Attributes.PrimaryKey]
        public string TagId { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
