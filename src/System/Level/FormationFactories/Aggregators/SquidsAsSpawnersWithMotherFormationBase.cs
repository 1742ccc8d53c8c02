/*
 * Builds a runtime mother formation. A subclass supplies the mothers, and four squid-hole
 * factories, one per screen side, act as spawners. The constructor takes a squid settings object
 * and copies its firing configuration into FormationConfiguration. CreateFormation gets the
 * mothers first, then writes the same count and speed into all four factories, registers them as
 * Spawners, clears two config flags, applies the spawn delay, and finally calls
 * CreateRuntimeFormation.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class SquidsAsSpawnersWithMotherFormationBase : RuntimeMotherFormationFactoryBase
    {
        private readonly float _spawnDelay;
        /// <summary>
        /// Kept from the constructor; CreateFormation reads Quantity, Speed and SpawnDelay from it
        /// on every call.
        /// </summary>
        private SquidsInMotherFormationConfig _squidsInMotherFormationConfig;

        protected SquidsAsSpawnersWithMotherFormationBase(int minLevel, SquidsInMotherFormationConfig configuration)
            : base(minLevel)
        {
            _squidsInMotherFormationConfig = configuration;
            // Only the firing configuration reference is taken here. Assigning a new
            // EnemyFiringConfiguration to the settings object later does not change this
            // FormationConfiguration.
            FormationConfiguration = new FormationConfiguration
            {
                EnemyFiringConfiguration = _squidsInMotherFormationConfig.EnemyFiringConfiguration
            };
        }

        [Inject]
        public SquidHoleFromBottomFormation SquidHoleFromBottomFormation { get; set; }

        [Inject]
        public SquidHoleFromRightFormation SquidHoleFromRightFormation { get; set; }

        [Inject]
        public SquidHoleFromTopFormation SquidHoleFromTopFormation { get; set; }

        [Inject]
        public SquidHoleFromLeftFormation SquidHoleFromLeftFormation { get; set; }

        protected abstract List<IFormationSpawner> GetMothers(LevelGenerationOptions options,
            FormationAutoConfigOptions config);

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // GetMothers runs first and receives the caller's config before its flags are cleared
            // below.
            Mothers = GetMothers(options, config);
            // All four factories get the same Count and TargetSpeed. These values stay on the
            // injected instances, so other users of those factories will see them too.
            SquidHoleFromBottomFormation.Configuration.Count = _squidsInMotherFormationConfig.Quantity;
            SquidHoleFromRightFormation.Configuration.Count = _squidsInMotherFormationConfig.Quantity;
            SquidHoleFromTopFormation.Configuration.Count = _squidsInMotherFormationConfig.Quantity;
            SquidHoleFromLeftFormation.Configuration.Count = _squidsInMotherFormationConfig.Quantity;
            SquidHoleFromBottomFormation.Configuration.TargetSpeed = _squidsInMotherFormationConfig.Speed;
            SquidHoleFromRightFormation.Configuration.TargetSpeed = _squidsInMotherFormationConfig.Speed;
            SquidHoleFromTopFormation.Configuration.TargetSpeed = _squidsInMotherFormationConfig.Speed;
            SquidHoleFromLeftFormation.Configuration.TargetSpeed = _squidsInMotherFormationConfig.Speed;
            // The spawners are listed in the order bottom, right, top, left.
            Spawners = new List<FormationFactoryHelpersBase>
            {
                SquidHoleFromBottomFormation,
                SquidHoleFromRightFormation,
                SquidHoleFromTopFormation,
                SquidHoleFromLeftFormation
            };
            // Clearing these flags on the caller's config matches the step in the missile-turret
            // base that is commented as letting the mother override spawner settings.
            config.SetEnemyFiringConfiguration = false;
            config.SetWeapons = false;
            SetDelays(_squidsInMotherFormationConfig.SpawnDelay);
            // A new FormationAutoConfigOptions goes to CreateRuntimeFormation instead of the
            // caller's config.
            return CreateRuntimeFormation(options, new FormationAutoConfigOptions());
        }
    }
}
