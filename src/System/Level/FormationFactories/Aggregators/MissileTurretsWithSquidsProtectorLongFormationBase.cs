/*
 * Builds a runtime mother formation. Subclasses supply turret spawners as Mothers, and the
 * injected squid factory is the only entry in Spawners. CreateFormation assigns Mothers and
 * Spawners, clears two flags on the caller's config, calls SetDelays with a fixed delay, and only
 * then calls CreateRuntimeFormation.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class MissileTurretsWithSquidsProtectorLongFormationBase :
        RuntimeMotherFormationFactoryBase
    {
        /// <summary>
        /// The fixed value passed to SetDelays on every CreateFormation call.
        /// </summary>
        private const float SpawnDelay = 6.5f;

        private SquidsInMotherFormationConfig _squidsInMotherFormationConfig;

        /// <summary>
        /// Called once for each CreateFormation call; the list it returns is stored as Mothers.
        /// </summary>
        protected abstract List<IFormationSpawner> GetTurrets(LevelGenerationOptions options, FormationAutoConfigOptions config);

        protected MissileTurretsWithSquidsProtectorLongFormationBase(int minLevel) : base(minLevel)
        {
        }

        [Inject]
        public VerticalSquidsFromBottomProtectorLong SquidsBottom { get; set; }

        public override IFormationSpawner CreateFormation(
            LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            Mothers = GetTurrets(options, config);

            Spawners = new List<FormationFactoryHelpersBase> {SquidsBottom};

            // Changes the caller's config object itself, so the caller still sees both flags as
            // false after this returns.
            config.SetEnemyFiringConfiguration = false;
            config.SetWeapons = false;
            SetDelays(SpawnDelay);
            // Passes a newly created FormationAutoConfigOptions rather than the config received
            // and changed above.
            return CreateRuntimeFormation(options, new FormationAutoConfigOptions());
        }
    }
}
