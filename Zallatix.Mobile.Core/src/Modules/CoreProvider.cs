/*
 * Base provider whose Start and Stop do nothing until a subclass overrides them.
 */
namespace Zallatix.Mobile.Core.Modules
{
    public abstract class CoreProvider : ICoreProvider
    {
        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }
    }
}
