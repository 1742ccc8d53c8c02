/*
 * Builds a runtime mother formation in which a subclass supplies the turret mothers and the short
 * bottom-squid protector is the only spawner, using a fixed spawn delay. CreateFormation fills
 * Mothers and Spawners, clears two config flags, applies the delay, and then hands off to
 * CreateRuntimeFormation, so a subclass only has to implement GetTurrets.
 */
using System.Collections.Generic;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class MissileTurretsWithSquidsProtectorShortFormationBase : RuntimeMotherFormationFactoryBase
    {
        /// <summary>
        /// Fixed value passed to SetDelays on every CreateFormation call; there is no constructor
        /// or configuration override for it.
        /// </summary>
        private const float SpawnDelay = 6.5f;
        private SquidsInMotherFormationConfig _squidsInMotherFormationConfig;

        protected MissileTurretsWithSquidsProtectorShortFormationBase(int minLevel) : base(minLevel)
        {
        }

        protected abstract List<IFormationSpawner> GetTurrets(LevelGenerationOptions options,
            FormationAutoConfigOptions config);

        [Inject]
        public VerticalSquidsFromBottomProtectorShort SquidsBottom { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // The turrets are built here with the caller's config before the two flags below are
            // cleared.
            Mothers = GetTurrets(options, config);
            Spawners = new List<FormationFactoryHelpersBase> {SquidsBottom};

            //This forces all spawners to not set formation settings and allow the mother to override them!
            config.SetEnemyFiringConfiguration = false;
            config.SetWeapons = false;

            SetDelays(SpawnDelay);
            // A new FormationAutoConfigOptions is passed, so the caller's config object is not the
            // one forwarded to the runtime formation.
            return CreateRuntimeFormation(options, new FormationAutoConfigOptions());
        }
    }
}
