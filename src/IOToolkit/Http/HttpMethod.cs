/*
 * The four HTTP verbs a request can use, with Get as the zero default.
 */
namespace Assets.Scripts.IOToolkit.Http
{
    public enum HttpMethod
    {
        Get,
        Post,
        Put,
        Delete
    }
}
