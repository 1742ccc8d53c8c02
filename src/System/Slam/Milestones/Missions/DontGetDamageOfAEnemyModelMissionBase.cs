/*
 * At each level end, advances progress by one if the target enemy model appeared in the level and
 * the player took no damage from it. Levels without the model leave progress unchanged. Damage
 * from the model sets a flag that stays until Cleanup. Level data is read through the injected
 * MetricsController.
 */
using System;
using System.ComponentModel;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Mission base meant for cases where a miilestone requires something to happen after getting to a level that had no damage from an enemy model
    /// E.g Get to an asteroid level with no damage from asteroids
    /// </summary>
    public abstract class DontGetDamageOfAEnemyModelMissionBase : MissionWithProgressBase
    {
        private readonly EnemyModel _targetModel;
        protected bool HasSufferedDamageFromModel;

        [Inject]
        public MetricsController MetricsController { get; set; }

        public DontGetDamageOfAEnemyModelMissionBase(MissionType missionType, float nrOfLevels, EnemyModel targetModel) :
            base(MilestoneType.Run, missionType, nrOfLevels)
        {
            _targetModel = targetModel;
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.LevelMetrics, OnLevelEnded, "LevelEnded");
        }

        private float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var targetEnemyModelStr = _targetModel.ToString();
            {
                var levelMetric = MetricsController.LevelMetrics;
                if (levelMetric == null)
                {
                    return Progress;
                }

                // A level in which the model never appeared is skipped.
                if (!levelMetric.SpacecraftMetrics.AppearanceModels.ContainsKey(targetEnemyModelStr))
                {
                    return Progress;
                }

                // The player counts as damaged by the model when the model's name is a key in the
                // current level's player damage record.
                if (levelMetric.PlayerDamageMetrics.CurrentLevelDamage != null && levelMetric.PlayerDamageMetrics.CurrentLevelDamage.EnemyModels.ContainsKey(targetEnemyModelStr))
                {
                    // Progress is kept as it was, and only the flag records the damage.
                    HasSufferedDamageFromModel = true;
                    return Progress;
                }

                // A level with the model and no damage from it adds exactly one.
                Progress += 1;

                SetIsCompleted (Progress >= Goal);

                return Progress;
            }
        }

        public override void Cleanup()
        {
            base.Cleanup();
            // Cleared after the base cleanup so that a new run starts undamaged.
            HasSufferedDamageFromModel = false;
        }

    }
}
