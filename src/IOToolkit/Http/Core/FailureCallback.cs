/*
 * Callback shape for a failed request, taking the status code as text plus a reason.
 */
namespace Assets.Scripts.IOToolkit.Http.Core
{
    public delegate void FailureCallback(string statusCode, string reason);
}
