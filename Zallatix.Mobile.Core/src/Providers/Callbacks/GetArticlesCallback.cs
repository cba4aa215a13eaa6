/*
 * Delegate that receives a list of articles and a flag saying whether loading continues.
 */
using System.Collections.Generic;

namespace Zallatix.Mobile.Core.Providers.Callbacks
{
    public delegate void GetArticlesCallback(List<Article> articles, bool continuesLoading);
}
