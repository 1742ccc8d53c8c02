using System.ComponentModel;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    /// <summary>
    /// Tracks the sum of all counts of a metrics dictionary.
    /// </summary>
    public abstract class ObservableDictionaryTotalAchievementBase<TKey> : AchievementWithProgressBase
    {
        private readonly int _goal;

        /// <summary>
        /// The goal is kept as an int for the comparison and passed to the base as the float Goal.
        /// </summary>
        protected ObservableDictionaryTotalAchievementBase(int goal, MilestoneType type)
            : base(type, goal)
        {
            _goal = goal;
        }

        public override void Register(MetricDatabase database)
        {
            // No property name is passed, so every change to the dictionary sums the values again.
            ConfigureForProgress(GetDictionary(database), OnDictionaryChanged);
        }

        public abstract ObservableDictionary<TKey, int> GetDictionary(MetricDatabase database);

        private float OnDictionaryChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var dic = instance as ObservableDictionary<TKey, int>;
            // Completion is only ever set here, never cleared.
            var total = dic.Values.Sum();
            if (total >= _goal)
            {
                IsCompleted = true;
            }
            return total;
        }
    }
}
