using System.ComponentModel;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Tracks the count stored under one key of a metrics dictionary.
    /// </summary>
    public abstract class ObservableDictionaryKeyAchievementBase<TKey> : AchievementWithProgressBase
    {
        protected readonly TKey Key;
        private readonly int _goal;

        protected ObservableDictionaryKeyAchievementBase(TKey key, int goal, MilestoneType type)
            : base(type, goal)
        {
            Key = key;
            _goal = goal;
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(GetDictionary(database), OnDictionaryChanged);
        }

        public abstract ObservableDictionary<TKey, int> GetDictionary(MetricDatabase database);

        private float OnDictionaryChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var dic = instance as ObservableDictionary<TKey, int>;
            int value;
            if (dic.TryGetValue(Key, out value))
            {
                // Written on every change of the dictionary while the key exists.
                IsCompleted = value >= _goal;
                return value;
            }
            // A missing key reports 0 progress and leaves completion untouched.
            return 0;
        }
    }
}
