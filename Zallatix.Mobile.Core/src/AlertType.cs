/*
 * Lists the two alert kinds, LastMinutes and Important, that other code selects between.
 */
namespace Zallatix.Mobile.Core
{
    public enum AlertType
    {
        LastMinutes,
        Important
    }
}
