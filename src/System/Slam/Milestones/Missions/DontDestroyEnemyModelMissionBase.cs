/*
 * At each level end, advances progress by one if the configured enemy model appeared in the level
 * and none of its kind was killed. Levels where the model never appeared are skipped. A kill of
 * the model sets a flag that subclasses can read, but it does not lower progress. The flag is
 * cleared in Cleanup. Level data is read through the injected MetricsController.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class DontDestroyEnemyModelMissionBase : MissionWithProgressBase
    {
        private readonly EnemyModel _enemyModel;
        private readonly string _enemyModelStr;
        protected bool DestroyedModel;

        [Inject]
        public MetricsController MetricsController { get; set; }

        protected DontDestroyEnemyModelMissionBase(MilestoneType type, MissionType missionType, float nrOfLevels, EnemyModel enemyModel) : base(type, missionType, nrOfLevels)
        {
            _enemyModel = enemyModel;
            // Cached string form, used as the key into AppearanceModels.
            _enemyModelStr = enemyModel.ToString();
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.LevelMetrics, OnLevelEnded, "LevelEnded");
        }

        private float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var levelMetrics = MetricsController.LevelMetrics;

            // A level without the model neither advances progress nor sets the flag.
            if (levelMetrics == null || !levelMetrics.SpacecraftMetrics.AppearanceModels.ContainsKey(_enemyModelStr))
            {
                return Progress;
            }

            // A missing damage record counts as a level with no kills.
            if (levelMetrics.DamageMetrics.CurrentLevelDamage == null || !levelMetrics.DamageMetrics.CurrentLevelDamage.Kills.Any(k => k.Target.EnemyConfiguration != null && k.Target.EnemyConfiguration.Model == _enemyModel))
            {
                Progress += 1;
            }
            else
            {
                // Progress stays as it was. The flag stays set until Cleanup.
                DestroyedModel = true;
            }

            SetIsCompleted(Progress >= Goal);


            return Progress;
        }

        public override void Cleanup()
        {
            base.Cleanup();
            // Reset after the base cleanup so that the next run starts without a recorded kill.
            DestroyedModel = false;
        }
    }
}
