/*
 * Success callback receiving typed data; T is contravariant, so a handler written for a base type
 * can be used where a derived type is expected.
 */
namespace Assets.Scripts.IOToolkit.Http
{
    public delegate void HttpSuccessCallback<in T>(T data);
}
