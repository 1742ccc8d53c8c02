/*
 * At each level end, counts the recorded levels of one scenery type in which the player took no
 * damage. The count is rebuilt from the full damage list on every call and returned as progress.
 * Unlike the other no-damage bases, this one takes its milestone type from the caller.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public class DontGetDamageInSceneryLevelsMissionBase : MissionWithProgressBase
    {
        private readonly SceneryType _scenery;

        protected DontGetDamageInSceneryLevelsMissionBase(MilestoneType type, MissionType missionType, SceneryType scenery, int count) :
        base(type, missionType, count)
        {
            _scenery = scenery;
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.LevelMetrics, OnLevelEnded, "LevelEnded");
        }

        private float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var fm = CurrentMetrics.PlayerDamageMetrics;

            // Levels of any other scenery type are left out before counting.
            var damageOfThisSceneryType = fm.LevelDamages.Where(ld => ld.SceneryType == _scenery).ToList();

            // For this scenery, damages [0, 2, 0] give 2.
            int count = damageOfThisSceneryType.Count(ld => ld.TotalDamage == 0);

            if (count >= Goal)
            {
                IsCompleted = true;
            }


            return count;
        }        
    }
}
