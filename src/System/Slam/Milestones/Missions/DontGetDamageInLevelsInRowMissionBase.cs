/*
 * At each level end, works out from the recorded per-level player damage how many of the most
 * recent levels in a row had zero damage. The streak is rebuilt from the full damage list on every
 * call, so it is never accumulated, and the count is returned as progress.
 */
using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public class DontGetDamageInLevelsInRowMissionBase : MissionWithProgressBase
    {
        protected DontGetDamageInLevelsInRowMissionBase(MissionType missionType, float goal) :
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

            int count = 0;

            //count how many of the latest levels in a row the player has taken no damage
            for (int i = fm.LevelDamages.Count - 1; i >= 0; i--)
            {
                // The walk stops at the first damaged level. For damages [5, 0, 0] it gives 2, and
                // for [0, 0, 3] it gives 0.
                if (fm.LevelDamages[i].TotalDamage == 0)
                {
                    count++;
                }
                else
                {
                    break;
                }
            }

            if (count >= Goal)
            {
                // Completion is only ever set here, so a later damaged level does not undo it.
                IsCompleted = true;
            }


            return count;
        }
    }
}
