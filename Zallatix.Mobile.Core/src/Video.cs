/*
 * A video row stored through SQLite.Net, with a relative time derived from its numeric Date.
 */
using Zallatix.Mobile.Core.Extensions;
using SQLite.Net.Attributes;

namespace Zallatix.Mobile.Core
{
    public class Video : CoreEntity
    {
        [PrimaryKey]
        public string VideoId { get; set; }
        [Indexed]
        public string Permalink { get; set; }
        public string Title { get; set; }
        public string Thumb { get; set; }
        public string Cover { get; set; }
        [Indexed]
        public long Date { get; set; }

        /// <summary>
        /// Ignore keeps this value out of the table, and each read recomputes it from Date.
        /// </summary>
        [Ignore]
        public string RelativeTime
        {
            get { return Date.ToDateTime().ToRelativeTime(); }
        }
    }
}
