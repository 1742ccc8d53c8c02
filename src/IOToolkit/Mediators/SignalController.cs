/*
 * Keeps subscriptions to IoSignal events as pairs of add and remove closures, so one RemoveAll
 * call undoes all of them; the WithSignal methods return the controller, so pairings can be
 * chained.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.IOToolkit.Mediators
{
    /// <summary>
    /// Pairs signals with handlers: each pairing subscribes at once, and RemoveAll unsubscribes them
    /// all.
    /// </summary>
    public class SignalController
    {
        /// <summary>
        /// Kept in subscription order; pairing the same handler twice subscribes it twice, and
        /// RemoveAll removes both.
        /// </summary>
        private readonly List<IIoSignalCallbackHandler> _handlers = new List<IIoSignalCallbackHandler>();

        public SignalController WithSignal(IoSignal signal, Action handler)
        {
            // Both closures capture the same signal and delegate, so removal unsubscribes exactly
            // what was added.
            return Add(new CallbackHandler(() => signal.Dispatched += handler, () => signal.Dispatched -= handler));
        }

        public SignalController WithSignal<T>(IoSignal<T> signal, Action<T> handler)
        {
            return Add(new CallbackHandler(() => signal.Dispatched += handler, () => signal.Dispatched -= handler));
        }

        public void RemoveAll()
        {
            foreach (var handler in _handlers)
                handler.RemoveListener();
            // Cleared after unsubscribing, so a second RemoveAll does nothing.
            _handlers.Clear();
        }

        private SignalController Add(IIoSignalCallbackHandler handler)
        {
            // Subscribes before recording; if the add throws, nothing is recorded.
            handler.AddListener();
            _handlers.Add(handler);
            return this;
        }

        private sealed class CallbackHandler : IIoSignalCallbackHandler
        {
            private readonly Action _add;
            private readonly Action _remove;

            public CallbackHandler(Action add, Action remove)
            {
                _add = add;
                _remove = remove;
            }

            public void AddListener()
            {
                _add();
            }

            public void RemoveListener()
            {
                _remove();
            }
        }
    }
}
