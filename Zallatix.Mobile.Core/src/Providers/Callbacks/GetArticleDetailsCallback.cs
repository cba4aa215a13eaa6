/*
 * Delegate that receives one article and a flag saying whether loading continues.
 */
namespace Zallatix.Mobile.Core.Providers.Callbacks
{
    public delegate void GetArticleDetailsCallback(Article article, bool continuesLoading);
}
