/*
 * A global achievement that groups child achievements. The children are built lazily: the first
 * read of GeneratedAchievements creates a list, lets the subclass fill it through
 * GetChildAchievements, and caches it. Register listens to no metric.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    public abstract class AchievementGeneratorBase : AchievementBase, IAchievementGenerator
    {
        private ICollection<IAchievement> _generatedMilestones;

        protected AchievementGeneratorBase()
            : base(MilestoneType.Global)
        {
        }


        public override void Register(MetricDatabase database)
        {
        }

        public ICollection<IAchievement> GeneratedAchievements
        {
            get 
            {
                if(_generatedMilestones != null)
                {
                    return _generatedMilestones;
                }

                // Built only once; a later read returns the same list unless the protected setter
                // replaces it, and setting it to null makes the next read rebuild it.
                _generatedMilestones = new List<IAchievement>();
                GetChildAchievements(_generatedMilestones);
                return _generatedMilestones;
            }
            protected set { _generatedMilestones = value; }
        }
        protected abstract void GetChildAchievements(ICollection<IAchievement> generatedAch);
    }
}
