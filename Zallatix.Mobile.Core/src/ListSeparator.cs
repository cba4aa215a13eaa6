namespace Zallatix.Mobile.Core
{
	/// <summary>
	/// Spacer row that the lists put at their head and end; it is never stored.
	/// </summary>
	public class ListSeparator : CoreEntity
	{
		public int PaddingBottom { get; set; }
	}
}
