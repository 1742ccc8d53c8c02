// Replaces StrangeIoC's command base (strange.extensions.command.impl.Command).
namespace strange.extensions.command.impl
{
    public class Command
    {
        public Command()
        {
        }

        public virtual void Execute()
        {
        }
    }
}
