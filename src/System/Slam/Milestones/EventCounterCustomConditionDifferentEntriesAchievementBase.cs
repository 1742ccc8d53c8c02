/*
 * Base for achievements on an event counter whose completion rule is left wholly to subclasses
 * through TotalChanged. It registers through SafeConfigureForProgress and watches mission detail
 * actions unless GetEventCounter is overridden.
 */
using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class EventCounterCustomConditionDifferentEntriesAchievementBase : AchievementWithProgressBase
    {
        protected EventCounterCustomConditionDifferentEntriesAchievementBase(int goal, MilestoneType type) : base(type, goal)
        {
        }

        protected abstract float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance);

        public override void Register(MetricDatabase database)
        {
            SafeConfigureForProgress(GetEventCounter(database), TotalChanged);
        }

        public virtual EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.MissionMetrics.MissionsCounters.DetailCounter.Action;
        }
    }
}
