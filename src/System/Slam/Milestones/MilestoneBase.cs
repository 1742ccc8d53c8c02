using System;
using System.Collections.Generic;
using System.ComponentModel;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam.Model;
using UnityEngine;

namespace Assets.Scripts.System.Slam.Milestones
{
    /// <summary>
    /// Shared base for missions and achievements. Register attaches handlers to metric objects
    /// through the Configure methods; Cleanup detaches them and resets completion and progress.
    /// </summary>
    public abstract class MilestoneBase : ObservableObject, IMilestone
    {
        private const string IsCompletedPropertyName = "IsCompleted";
        private const string ProgressPropertyName = "Progress";

        private readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> _handlers =
            new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();

        private bool _isCompleted;
        private float _progress;

        protected MilestoneBase(MilestoneType type)
        {
            Type = type;
            Dependencies = new List<string>();
        }

        /// <summary>
        /// The class name; resource keys are built from it.
        /// </summary>
        public string Id
        {
            get { return GetType().Name; }
        }

        public MilestoneType Type { get; private set; }

        public bool IsCompleted
        {
            get { return _isCompleted; }
            set
            {
                if (_isCompleted == value)
                {
                    return;
                }
                _isCompleted = value;
                RaisePropertyChanged(IsCompletedPropertyName);
            }
        }

        public virtual bool IsUnlocked { get; set; }

        public float Goal { get; protected set; }

        public bool HasProgress
        {
            get { return Goal > 0; }
        }

        public float Progress
        {
            get { return _progress; }
            protected set
            {
                if (_progress == value)
                {
                    return;
                }
                _progress = value;
                RaisePropertyChanged(ProgressPropertyName);
            }
        }

        public ICollection<string> Dependencies { get; private set; }

        /// <summary>
        /// The database given to the last SetMetrics call.
        /// </summary>
        protected MetricDatabase CurrentMetrics { get; private set; }

        public abstract void Register(MetricDatabase database);

        public void SetMetrics(MetricDatabase db)
        {
            CurrentMetrics = db;
            Register(db);
        }

        public virtual void Cleanup()
        {
            foreach (var pair in _handlers)
            {
                pair.Key.PropertyChanged -= pair.Value;
            }
            _handlers.Clear();

            IsCompleted = false;
            Progress = 0f;
        }

        /// <summary>
        /// Runs the handler with the event and the source whenever the source raises the given
        /// property, or any property when the name is null.
        /// </summary>
        protected void Configure(INotifyPropertyChanged source, Action<PropertyChangedEventArgs, INotifyPropertyChanged> handler, string propertyName = null)
        {
            Attach(source, propertyName, args => handler(args, source));
        }

        /// <summary>
        /// Like Configure; the handler's return value becomes the progress.
        /// </summary>
        protected void ConfigureForProgress(INotifyPropertyChanged source, Func<PropertyChangedEventArgs, INotifyPropertyChanged, float> handler, string propertyName = null)
        {
            Attach(source, propertyName, args => Progress = handler(args, source));
        }

        /// <summary>
        /// Like ConfigureForProgress, but a null source attaches nothing and an exception thrown by
        /// the handler is logged and leaves the progress as it was.
        /// </summary>
        protected void SafeConfigureForProgress(INotifyPropertyChanged source, Func<PropertyChangedEventArgs, INotifyPropertyChanged, float> handler, string propertyName = null)
        {
            if (source == null)
            {
                return;
            }

            Attach(source, propertyName, args =>
            {
                float progress;
                try
                {
                    progress = handler(args, source);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    return;
                }
                Progress = progress;
            });
        }

        private void Attach(INotifyPropertyChanged source, string propertyName, Action<PropertyChangedEventArgs> onChanged)
        {
            PropertyChangedEventHandler handler = (sender, args) =>
            {
                // An empty raised name means every property may have changed.
                if (string.IsNullOrEmpty(propertyName) || string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == propertyName)
                {
                    onChanged(args);
                }
            };
            source.PropertyChanged += handler;
            _handlers.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(source, handler));
        }
    }
}
