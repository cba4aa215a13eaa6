/*
 * Contract for providers that are started and stopped as a lifecycle pair.
 */
namespace Zallatix.Mobile.Core.Modules
{
    public interface ICoreProvider
    {
        void Start();
        void Stop();
    }
}
