/*
 * At each level end, adds the number of times the player was damaged by the configured enemy model
 * in the current level to the progress so far. Completion is set once that sum reaches the goal.
 */
using System.ComponentModel;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public class GetDamagedByEnemyModelMissionBase : MissionWithProgressCheckedAtLevelEndBase
    {
        private readonly EnemyModel _enemyModel;

        protected GetDamagedByEnemyModelMissionBase(MilestoneType type, MissionType missionType, float nrOfDamanges, EnemyModel enemyModel) :
            base(type, missionType, nrOfDamanges)
        {
            _enemyModel = enemyModel;
        }

        protected override float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            if (CurrentMetrics.PlayerDamageMetrics.CurrentLevelDamage == null)
            {
                // A level with no player damage record returns the progress unchanged.
                return Progress;
            }

            float nrOfDamagesFromDrone = CurrentMetrics.PlayerDamageMetrics.CurrentLevelDamage.EnemyModels.Get(_enemyModel.ToString());
            // With a progress of 3 and 2 hits in this level, the method returns 5.
            nrOfDamagesFromDrone += Progress;

            SetIsCompleted(nrOfDamagesFromDrone >= Goal);

            return nrOfDamagesFromDrone;
        }
    }
}
