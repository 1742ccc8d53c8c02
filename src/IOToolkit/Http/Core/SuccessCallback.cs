/*
 * Callback shape for a successful request, handed the raw JSON response string.
 */
namespace Assets.Scripts.IOToolkit.Http.Core
{
    public delegate void SuccessCallback(string jsonResponse);
}
