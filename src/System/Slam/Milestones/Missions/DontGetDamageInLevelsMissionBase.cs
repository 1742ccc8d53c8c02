/*
 * At each level end, counts every recorded level in which the player took zero damage, whether or
 * not those levels were consecutive. The count is returned as progress.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public class DontGetDamageInLevelsMissionBase : MissionWithProgressBase
    {
        protected DontGetDamageInLevelsMissionBase(MissionType missionType, float goal) :
            base(MilestoneType.Run, missionType, goal)
        {
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.LevelMetrics, OnLevelEnded, "LevelEnded");
        }

        private float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var fm = CurrentMetrics.PlayerDamageMetrics;
            // Any zero-damage level counts, so damages [0, 4, 0] give 2.
            int count = fm.LevelDamages.Count(ld => ld.TotalDamage == 0);

            if (count >= Goal)
            {
                IsCompleted = true;
            }


            return count;
        }
    }
}
