/*
 * Defines an empty abstract base type with no members or behavior.
 */
namespace Zallatix.Mobile.Core.Messages
{
	public abstract class MessageBase
	{
	}
}
