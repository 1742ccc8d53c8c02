using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Assets.Scripts.IOToolkit.ComponentModel.Binding
{
    /// <summary>
    /// Runs a handler whenever a source raises PropertyChanged for the bound property. An empty
    /// bound name reacts to every change, and a null or empty raised name reaches every binding.
    /// Dispose removes all bindings.
    /// </summary>
    public class DataBindingController : IDisposable
    {
        private readonly List<DataBinding> _bindings = new List<DataBinding>();

        public DataBindingController()
        {
        }

        /// <summary>
        /// With init the handler also runs at once with the source.
        /// </summary>
        public DataBinding Bind<T>(T source, string propertyName, Action<T> onChanged, bool init = true)
            where T : INotifyPropertyChanged
        {
            PropertyChangedEventHandler handler = (sender, e) =>
            {
                if (string.IsNullOrEmpty(propertyName) || string.IsNullOrEmpty(e.PropertyName) ||
                    e.PropertyName == propertyName)
                {
                    onChanged(source);
                }
            };
            var binding = new DataBinding(source, propertyName, handler);
            source.PropertyChanged += handler;
            _bindings.Add(binding);
            if (init)
            {
                onChanged(source);
            }
            return binding;
        }

        public DataBinding Bind<T>(T source, Action<T> onChanged, bool init = true)
            where T : INotifyPropertyChanged
        {
            return Bind(source, string.Empty, onChanged, init);
        }

        public void Unbind(DataBinding binding)
        {
            if (binding == null || !_bindings.Remove(binding)) return;
            binding.Source.PropertyChanged -= binding.Handler;
        }

        public void Dispose()
        {
            foreach (var binding in _bindings)
            {
                binding.Source.PropertyChanged -= binding.Handler;
            }
            _bindings.Clear();
        }
    }
}
