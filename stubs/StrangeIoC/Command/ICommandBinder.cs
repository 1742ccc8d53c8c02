// Replaces StrangeIoC's signal-command binder interfaces (strange.extensions.command.api).
namespace strange.extensions.command.api
{
    /// <summary>
    /// Binds a signal type to commands. Binding a signal also binds it as a singleton of the context,
    /// unless it is bound already.
    /// </summary>
    public interface ICommandBinder
    {
        ICommandBinding Bind<TSignal>();
    }

    public interface ICommandBinding
    {
        /// <summary>
        /// At each dispatch of the signal a new command of this type is created, injected and executed,
        /// in binding order.
        /// </summary>
        ICommandBinding To<TCommand>();

        /// <summary>
        /// The binding is removed at its first run.
        /// </summary>
        ICommandBinding Once();
    }
}
