/*
 * Builds the Hive boss encounter. Each difficulty method stores a HiveBossData for that
 * difficulty, takes every injected factory that is a HiveAgglomerateFormationBase, shuffles them,
 * and wraps them in a boss spawner that keeps running while the boss spacecraft has health. The
 * boss loses health only through larvae. Each aggregator raises NewLarva, the larva's Health is
 * bound, and when a tracked larva reaches zero the boss loses DamagePerLarvaKill and the camera
 * shakes. Crossing the next health threshold advances the stage, which pushes a new spawn delay
 * and the updated data to every aggregator.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationFactories.Aggregators.Hive;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Assets.Scripts.Scenes.Levels.Models.Bosses.TurretBoss;
using Assets.Scripts.Scenes.Levels.Views;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    public class HiveBossFormation : RuntimeConditionalHiveBossFormationFactoryBase, IBossFormationFactory
    {
        public HiveBossFormation()
            : base(3)
        {
            Binder = new DataBindingController();
        }

        [Inject]
        public List<IFormationFactory> AllFormations { get; set; }

        protected DataBindingController Binder { get; private set; }
        private List<Spacecraft> _larvae;
        private HiveBossData _bossData;
        private RuntimeConditionalUpdatedDelaysSpawnComposite _formationSpawner;
        private List<IFormationFactory> _hiveFormations;
        private IShakingBehaviour _mainCamShakingBehaviour;

        public string BossName
        {
            get { return "TheHive"; }
        }

        public string BossId
        {
            get { return "TheHive"; }
        }

        public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Each Generate method must set _bossData before GenerateBoss, because
            // CreateRuntimeFormation, the spawn condition and the mock spacecraft all read it from
            // this field.
            _bossData = new HiveBossData(BossDifficulty.VeryEasy);
            return GenerateBoss(options, config);
        }

        public IFormationSpawner GenerateEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new HiveBossData(BossDifficulty.Easy);
            return GenerateBoss(options, config);
        }

        public IFormationSpawner GenerateMedium(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new HiveBossData(BossDifficulty.Medium);
            return GenerateBoss(options, config);
        }

        public IFormationSpawner GenerateHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new HiveBossData(BossDifficulty.Hard);
            return GenerateBoss(options, config);
        }

        public IFormationSpawner GenerateVeryHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new HiveBossData(BossDifficulty.VeryHard);
            return GenerateBoss(options, config);
        }

        public override IFormationSpawner Create(LevelGenerationOptions options)
        {
            var spawner = base.Create(options);
            // Fetched after base.Create returns. DecreaseTotalHealth calls StartShake on it for
            // every larva kill.
            _mainCamShakingBehaviour = CamShakeHelpers.GetShakingBehaviour(Camera.main);
            options.LevelDetails.SceneryType = SceneryType.HiveBoss;
            return spawner;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            DisableAutoConfigOptions(config);
            return BossFormationHelpers.GenerateBossData(this, options, config);
        }

        private IFormationSpawner GenerateBoss(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Starts a fresh larva list for each generated boss, so larvae from an earlier run are
            // no longer tracked.
            _larvae = new List<Spacecraft>();
            // The cast holds because CreateRuntimeFormation returns a
            // BossRuntimeConditionalUpdatedDelaysSpawnComposite. The typed field is needed later
            // for UpdateDelay.
            _formationSpawner = (RuntimeConditionalUpdatedDelaysSpawnComposite)CreateRuntimeFormation(options, config);
            return _formationSpawner;
        }

        protected override IFormationSpawner CreateRuntimeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var aggregators = AllFormations.Where(f => f is HiveAgglomerateFormationBase).ToList();
            _hiveFormations = aggregators.UniqueShuffle().ToList();
            foreach (HiveAgglomerateFormationBase aggregator in _hiveFormations)
            {
                // Unsubscribing before subscribing leaves exactly one RegisterLarva handler when
                // the same aggregator instance is reused by a later generation.
                aggregator.NewLarva -= RegisterLarva;
                aggregator.NewLarva += RegisterLarva;
                aggregator.UpdateHiveData(_bossData);
            }

            Formations = _hiveFormations.Cast<FormationFactoryHelpersBase>().ToList();

            // The initial delays come from the boss data at its starting stage. IncrementStage
            // later replaces them through UpdateDelay.
            SetDelays(_bossData.SpawnDelay);
            return new BossRuntimeConditionalUpdatedDelaysSpawnComposite(
                _spawnDelays,
                KeepSpawningCondition,
                Formations,
                options,
                config,
                this,
                WaveControllerProxy,
                GetMockSpacecraft(), _bossData.Spacecraft);
        }

        protected override bool KeepSpawningCondition()
        {
            // Spawning stops once larva kills bring the boss health to zero or below.
            return _bossData.Spacecraft.Health > 0;
        }

        private void RegisterLarva(Spacecraft larva)
        {
            _larvae.Add(larva);
            // Every change to the larva's Health runs the handler, but DecreaseTotalHealth acts
            // only on a drop to zero or below.
            Binder.Bind(larva, "Health", (Spacecraft s) =>
                                             {
                                                 DecreaseTotalHealth(s, s.Health);
                                             }, false);
        }

        private void DecreaseTotalHealth(Spacecraft spacecraft, float health)
        {
            // Skips living larvae and any larva already removed, so a repeated zero-health
            // notification cannot charge the boss twice.
            if (health > 0 || !_larvae.Contains(spacecraft)) return;
            _larvae.Remove(spacecraft);
            _bossData.Spacecraft.Health -= _bossData.DamagePerLarvaKill;
           _mainCamShakingBehaviour.StartShake(CamShakeHelpers.Medium);
            // The result is null when InitialHealth is null. For example, InitialHealth 200 and
            // Health 150 give 75.
            var newHealthPercentage = _bossData.Spacecraft.InitialHealth.IfNotNullGet(ih => 100f * _bossData.Spacecraft.Health / ih);
            // Each kill checks one threshold, so a single kill advances at most one stage.
            if (_bossData.CurrentStage <= _bossData.NumberOfStages)
            {
                if (newHealthPercentage != null && newHealthPercentage <= _bossData.NextHealthThreshold)
                {
                    IncrementStage();
                }
            }

        }

        private void IncrementStage()
        {
            // The delay and hive data are read after the increment, so they come from the new
            // stage.
            _bossData.CurrentStage++;
            _formationSpawner.UpdateDelay(_bossData.SpawnDelay);
            foreach (HiveAgglomerateFormationBase aggregator in _hiveFormations)
            {
                aggregator.UpdateHiveData(_bossData);
            }
        }

        protected override Spacecraft GetMockSpacecraft()
        {
            // The boss spacecraft is the mock spacecraft itself, and it is also passed separately
            // to the spawner.
            return _bossData.Spacecraft;
        }
    }
}
