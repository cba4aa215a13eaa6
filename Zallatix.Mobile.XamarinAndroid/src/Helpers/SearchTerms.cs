/*
 * Holds two strings, fixed by the constructor and only readable from outside the class.
 */
namespace Zallatix.Mobile.XamarinAndroid.Helpers
{
    public class SearchTerms
    {
        public string BaseSearch { get; private set; }
        public string SearchValue { get; private set; }
        /// <summary>
        /// Stores both arguments unchanged and unchecked, so either property may be null or empty.
        /// </summary>
        public SearchTerms(string baseSearch, string searchValue)
        {
            this.BaseSearch = baseSearch;
            this.SearchValue = searchValue;
        }
    }
}
