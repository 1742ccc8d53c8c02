// Replaces StrangeIoC's mediation binder interfaces (strange.extensions.mediation.api).
namespace strange.extensions.mediation.api
{
    /// <summary>
    /// Pairs a view type with mediators: when a view of exactly that type registers with the context,
    /// each mediator is created, injected (the view resolvable under TView) and registered.
    /// </summary>
    public interface IMediationBinder
    {
        IMediationBinding Bind<TView>();
    }

    public interface IMediationBinding
    {
        IMediationBinding To<TMediator>();
    }
}
