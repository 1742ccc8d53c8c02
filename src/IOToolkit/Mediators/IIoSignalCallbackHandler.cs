/*
 * Internal contract for objects that attach and detach their own signal listeners on request.
 */
namespace Assets.Scripts.IOToolkit.Mediators
{
    internal interface IIoSignalCallbackHandler
    {
        void RemoveListener();
        void AddListener();
    }
}
