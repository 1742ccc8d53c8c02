/*
 * Pairs a vertical L-shaped top swarm with protecting squids. It plugs the short bottom-squid
 * protector and the injected easy top-swarm factory into the abstract spacecraft-plus-squids
 * composite, where the swarm spawns first.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class ProtectingSquidsShortVerticalLTopMinionSwarmFormationBase
        : ProtectingSquidsLongHorizontalRampMinionSwarmFormationBase
    {
        protected ProtectingSquidsShortVerticalLTopMinionSwarmFormationBase(
            SquidProtectingFactoryConfiguration configuration, int minLevel)
            : base(configuration, minLevel)
        {
        }

        [Inject]
        public VerticalSquidsFromBottomProtectorShort VerticalSquidsFromBottomProtectorShort { get; set; }

        [Inject]
        public UnlockVerticalLSwarmTopFormationEasy UnlockVerticalLSwarmTopFormationEasy { get; set; }


        /// <summary>
        /// Calls the same injected squid factory Configuration.Quantity times, giving one squid
        /// formation per pass. With a zero or negative Quantity the list is empty, and the
        /// composite then holds only the swarm.
        /// </summary>
        protected override List<IFormationSpawner> GetSquidFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var result = new List<IFormationSpawner>();
            for (int j = 0; j < Configuration.Quantity; j++)
            {
                // This writes the squid firing setting into the injected factory's configuration,
                // where it remains after the call.
                VerticalSquidsFromBottomProtectorShort.Configuration.EnemyFiringConfiguration =
                    Configuration.SquidFiringConfiguration;
                result.Add(VerticalSquidsFromBottomProtectorShort.CreateFormation(options, config));
            }
            return result;
        }

        protected override IFormationSpawner GetSpacecraftFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // Create is called with options only, so the config passed in here does not reach the
            // swarm formation.
            return UnlockVerticalLSwarmTopFormationEasy.Create(options);
        }
    }
}
