/*
 * Defines an empty abstract base type with no members or behavior.
 */
using SQLite.Net.Attributes;

namespace Zallatix.Mobile.Core
{
	public abstract class CoreEntity
	{
	}
}
