/*
 * Delegate that receives a list of videos and a flag saying whether loading continues.
 */
using System.Collections.Generic;

namespace Zallatix.Mobile.Core.Providers.Callbacks
{
    public delegate void GetVideosCallback(List<Video> videos, bool continuesLoading);
}
