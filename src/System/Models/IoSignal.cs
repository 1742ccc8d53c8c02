/*
 * Defines signal classes taking zero, one or two arguments. In each, Dispatch first runs the
 * subclass's DoDispatch and then raises Dispatched with the same arguments. EmptyIoSignal does no
 * work of its own, so dispatching it only notifies subscribers. The generic variants do not derive
 * from the non-generic one.
 */
namespace Assets.Scripts.System.Models
{
    using global::System;

    public abstract class IoSignal
    {
        public event Action Dispatched;

        protected abstract void DoDispatch();

        public void Dispatch()
        {
            this.DoDispatch();
            this.OnDispatched();
        }

        protected virtual void OnDispatched()
        {
            // The delegate is copied before the null check, so a handler removed between the check
            // and the call cannot cause a null invocation.
            var handler = this.Dispatched;
            if (handler != null) handler();
        }
    }

    public class EmptyIoSignal : IoSignal
    {
        protected override void DoDispatch()
        {

        }
    }

    public abstract class IoSignal<T>
    {
        public event Action<T> Dispatched;

        protected abstract void DoDispatch(T damageInfo);

        public void Dispatch(T t)
        {
            this.DoDispatch(t);
            this.OnDispatched(t);
        }

        protected virtual void OnDispatched(T obj)
        {
            var handler = this.Dispatched;
            if (handler != null) handler(obj);
        }
    }

    public abstract class IoSignal<T,V>
    {
        public event Action<T,V> Dispatched;

        protected abstract void DoDispatch(T damageInfo, V dealthByPlayer);

        public void Dispatch(T t, V v)
        {
            this.DoDispatch(t, v);
            this.OnDispatched(t, v);
        }

        protected virtual void OnDispatched(T arg1, V arg2)
        {
            var handler = this.Dispatched;
            if (handler != null) handler(arg1, arg2);
        }
    }
}
