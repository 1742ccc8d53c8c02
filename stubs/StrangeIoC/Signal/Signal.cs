// Replaces StrangeIoC's signals (strange.extensions.signal.impl): listeners run synchronously in the
// order added, over a snapshot; a signal created by a context's binder also runs the commands bound to
// its type in that context.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
    /// <summary>
    /// Lets the command binder of the context that created a signal run its commands on dispatch.
    /// </summary>
    internal interface ICommandSignal
    {
        Action CommandTrigger { get; set; }
    }

    public class Signal : ICommandSignal
    {
        private readonly List<Action> _listeners = new List<Action>();

        public Signal()
        {
        }

        private Action _commandTrigger;

        Action ICommandSignal.CommandTrigger
        {
            get { return _commandTrigger; }
            set { _commandTrigger = value; }
        }

        /// <summary>
        /// Adding a callback that is already listening adds it again, here and in each generic
        /// Signal, so it then runs once per add. StrangeIoC's signals skip a callback they already
        /// hold.
        /// </summary>
        public void AddListener(Action callback)
        {
            _listeners.Add(callback);
        }

        public void RemoveListener(Action callback)
        {
            // When a callback was added twice, one call removes only its first occurrence.
            _listeners.Remove(callback);
        }

        public void Dispatch()
        {
            foreach (var listener in _listeners.ToArray())
                listener();
            _commandTrigger?.Invoke();
        }
    }

    public class Signal<T> : ICommandSignal
    {
        private readonly List<Action<T>> _listeners = new List<Action<T>>();

        public Signal()
        {
        }

        private Action _commandTrigger;

        Action ICommandSignal.CommandTrigger
        {
            get { return _commandTrigger; }
            set { _commandTrigger = value; }
        }

        public void AddListener(Action<T> callback)
        {
            _listeners.Add(callback);
        }

        public void RemoveListener(Action<T> callback)
        {
            _listeners.Remove(callback);
        }

        public void Dispatch(T type1)
        {
            foreach (var listener in _listeners.ToArray())
                listener(type1);
            _commandTrigger?.Invoke();
        }
    }

    public class Signal<T, U> : ICommandSignal
    {
        private readonly List<Action<T, U>> _listeners = new List<Action<T, U>>();

        public Signal()
        {
        }

        private Action _commandTrigger;

        Action ICommandSignal.CommandTrigger
        {
            get { return _commandTrigger; }
            set { _commandTrigger = value; }
        }

        public void AddListener(Action<T, U> callback)
        {
            _listeners.Add(callback);
        }

        public void RemoveListener(Action<T, U> callback)
        {
            _listeners.Remove(callback);
        }

        public void Dispatch(T type1, U type2)
        {
            foreach (var listener in _listeners.ToArray())
                listener(type1, type2);
            _commandTrigger?.Invoke();
        }
    }

    public class Signal<T, U, V> : ICommandSignal
    {
        private readonly List<Action<T, U, V>> _listeners = new List<Action<T, U, V>>();

        public Signal()
        {
        }

        private Action _commandTrigger;

        Action ICommandSignal.CommandTrigger
        {
            get { return _commandTrigger; }
            set { _commandTrigger = value; }
        }

        public void AddListener(Action<T, U, V> callback)
        {
            _listeners.Add(callback);
        }

        public void RemoveListener(Action<T, U, V> callback)
        {
            _listeners.Remove(callback);
        }

        public void Dispatch(T type1, U type2, V type3)
        {
            foreach (var listener in _listeners.ToArray())
                listener(type1, type2, type3);
            _commandTrigger?.Invoke();
        }
    }
}
