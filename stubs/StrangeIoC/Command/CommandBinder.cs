// Replaces StrangeIoC's signal-command binder (strange.extensions.command.impl): dispatching a signal
// created by the context's binder runs the commands bound to the signal's type.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    internal sealed class CommandBinder : ICommandBinder
    {
        private readonly InjectionBinder _injectionBinder;
        private readonly Dictionary<Type, List<CommandBinding>> _bindings = new Dictionary<Type, List<CommandBinding>>();

        internal CommandBinder(InjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
        }

        public ICommandBinding Bind<TSignal>()
        {
            var signalType = typeof(TSignal);
            if (!_injectionBinder.IsBound(signalType))
                _injectionBinder.Bind(signalType).ToSingleton();

            List<CommandBinding> list;
            if (!_bindings.TryGetValue(signalType, out list))
                _bindings[signalType] = list = new List<CommandBinding>();
            var binding = new CommandBinding();
            list.Add(binding);
            return binding;
        }

        /// <summary>
        /// Given every object the context's binder creates; signals among them run this binder's
        /// commands when dispatched.
        /// </summary>
        internal void Hook(object created)
        {
            var signal = created as ICommandSignal;
            if (signal == null || signal.CommandTrigger != null)
                return;
            var signalType = created.GetType();
            // The trigger takes no arguments, so the values a signal is dispatched with never
            // reach its commands; StrangeIoC's signal command binder injects the dispatched values
            // into each command it creates for the signal.
            signal.CommandTrigger = () => Run(signalType);
        }

        private void Run(Type signalType)
        {
            List<CommandBinding> list;
            if (!_bindings.TryGetValue(signalType, out list))
                return;

            foreach (var binding in list.ToArray())
            {
                if (!list.Contains(binding))
                    continue;
                if (binding.IsOnce)
                    list.Remove(binding);
                foreach (var commandType in binding.Commands.ToArray())
                {
                    var command = (Command)Injector.Scope(() =>
                        Injector.Create(commandType, _injectionBinder, null, null, null));
                    command.Execute();
                }
            }
        }

        private sealed class CommandBinding : ICommandBinding
        {
            internal readonly List<Type> Commands = new List<Type>();
            internal bool IsOnce;

            public ICommandBinding To<TCommand>()
            {
                Commands.Add(typeof(TCommand));
                return this;
            }

            public ICommandBinding Once()
            {
                IsOnce = true;
                return this;
            }
        }
    }
}
