/*
 * Error callback taking the HTTP status code as a string and a reason text.
 */
namespace Assets.Scripts.IOToolkit.Http
{
    public delegate void HttpErrorCallback(string statusCode, string reason);
}
