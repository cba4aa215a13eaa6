/*
 * A SQLite-mapped article record whose attributes set the primary key, the indexed columns and a
 * renamed author column. Members marked Ignore, such as the relative time, author, tags and
 * categories, are not stored and have to be filled some other way. Only IsSaved raises
 * PropertyChanged.
 */
using SQLite.Net.Attributes;
using System.Collections.Generic;
using Zallatix.Mobile.Core.Extensions;

namespace Zallatix.Mobile.Core
{
    public class Article : CoreEntity, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsSaved, so its setter can raise a notification.
        /// </summary>
        bool isSaved;

        [PrimaryKey, MaxLength(40)]
        public string ArticleId { get; set; }

        [Indexed]
        public string Permalink { get; set; }

        public string Title { get; set; }

        public string Cover { get; set; }

        public string Thumb { get; set; }

        [Indexed]
        public long Date { get; set; }

        [Ignore]
        public string RelativeTime
        {
            get
            {
                // Computed on every read from Date, never stored.
                return DateTimeExtensions.ToRelativeTime(Date.ToDateTime());
            }
        }

        public string Content { get; set; }

        public string NextArticleId { get; set; }

        [Indexed]
        public bool IsFeatured { get; set; }

        [Indexed]
        public bool IsLastMinutes { get; set; }

        [Indexed]
        public bool IsImportant { get; set; }

        [Indexed]
        public bool IsRead { get; set; }

        [Indexed]
        public bool IsSaved
        {
            get
            {
                return isSaved;
            }
            set
            {
                isSaved = value;
                // Raised after the assignment, so handlers read the new value; it fires even when
                // the value is unchanged.
                OnPropertyChanged("IsSaved");
            }
        }

        [Indexed, Column("Article_AuthorId")]
        public string AuthorId { get; set; }

        [Ignore]
        public Author Author { get; set; }

        [Ignore]
        public List<Tag> Tags { get; set; }

        [Ignore]
        public List<Category> Categories { get; set; }

        public override string ToString()
        {
            // Returns the key, so it is null until ArticleId is set.
            return ArticleId;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // The local copy stops an unsubscribe between the check and the call from invoking
            // null.
            var eh = PropertyChanged;
            if (eh != null)
            {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
