// Replaces StrangeIoC's logger interface (strange.extensions.context.api.ILogger), which the code names
// only in an alias.
namespace strange.extensions.context.api
{
    public interface ILogger
    {
    }
}
