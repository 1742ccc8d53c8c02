/*
 * Shows a titled message; showTime defaults to 5.0 when omitted.
 */
namespace Assets.Scripts.System.Services
{
    public interface IMessageBoxService
    {
        void Show(string title, string message, float showTime = 5.0f);
    }
}
