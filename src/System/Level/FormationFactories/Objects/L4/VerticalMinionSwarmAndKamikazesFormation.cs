/*
 * Builds a level-four wave that starts a vertical minion swarm and then four kamikaze groups, two
 * from the Few factory and two from the QuiteFew factory. The constructor fixes level-two firing
 * for this factory's own configuration. CreateFormation passes the same options and config to
 * every child and wraps them in a composite that takes a list of delays.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L2;
using Assets.Scripts.System.Level.FormationsSpawner;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class VerticalMinionSwarmAndKamikazesFormation
        : FormationFactoryBase<Model.FormationConfiguration>
    {
        public VerticalMinionSwarmAndKamikazesFormation() : base(Constants.LevelFourIndex)
        {
            Configuration = new Model.FormationConfiguration
            {
                EnemyFiringConfiguration = Model.FormationConfiguration.LevelTwoFiringConfig
            };
        }

        #region DI (formations)

        [Inject]
        public MicroOnlyKamikazesFormationFew MicroOnlyKamikazesFormationFew { get; set; }

        [Inject]
        public MicroOnlyKamikazesFormationQuiteFew MicroOnlyKamikazesFormationQuiteFew { get; set; }

        [Inject]
        public VerticalMinionSwarmFormation VerticalMinionSwarmFormation { get; set; }
        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
                                                          FormationAutoConfigOptions config)
        {
            // Each kamikaze factory is called twice, which gives five spawners. The order of this
            // list is the order in which the composite receives them.
            var formations = new List<IFormationSpawner>
            {
                VerticalMinionSwarmFormation.CreateFormation(options, config),
                MicroOnlyKamikazesFormationFew.CreateFormation(options, config),
                MicroOnlyKamikazesFormationFew.CreateFormation(options, config),
                MicroOnlyKamikazesFormationQuiteFew.CreateFormation(options, config),
                MicroOnlyKamikazesFormationQuiteFew.CreateFormation(options, config),
            };

            // Four delays are given for five formations, and the values 0, 8, 5 and 5 sum to 18.
            var delays = new List<float>
            {
                0,8,5,5
            };

            return new FormationSpawnComposite(delays, formations);
        }
    }
}
