/*
 * Pairs a vertical L-shaped bottom swarm with protecting squids. It plugs the short bottom-squid
 * protector and the injected swarm factory into the abstract spacecraft-plus-squids composite,
 * which places the swarm first and the squids after it.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class ProtectingSquidsShortVerticalLBotMinionSwarmFormationBase
        : ProtectingSquidsLongHorizontalRampMinionSwarmFormationBase
    {
        protected ProtectingSquidsShortVerticalLBotMinionSwarmFormationBase(
            SquidProtectingFactoryConfiguration configuration, int minLevel)
            : base(configuration, minLevel)
        {
        }

        [Inject]
        public VerticalSquidsFromBottomProtectorShort VerticalSquidsFromBottomProtectorShort { get; set; }

        [Inject]
        public UnlockVerticalLSwarmBotFormationEasy UnlockVerticalLSwarmBotFormationMedium { get; set; }


        /// <summary>
        /// Builds Configuration.Quantity squid formations, one per pass, from the same injected
        /// factory. A zero or negative Quantity yields an empty list and leaves only the swarm in
        /// the composite.
        /// </summary>
        protected override List<IFormationSpawner> GetSquidFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var result = new List<IFormationSpawner>();
            for (int j = 0; j < Configuration.Quantity; j++)
            {
                // This overwrites the firing settings on the injected factory's configuration
                // before each formation is created, and the setting stays on that instance
                // afterwards.
                VerticalSquidsFromBottomProtectorShort.Configuration.EnemyFiringConfiguration =
                    Configuration.SquidFiringConfiguration;
                result.Add(VerticalSquidsFromBottomProtectorShort.CreateFormation(options, config));
            }
            return result;
        }

        protected override IFormationSpawner GetSpacecraftFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // Create receives only options, so the config passed in here is not forwarded to the
            // swarm.
            return UnlockVerticalLSwarmBotFormationMedium.Create(options);
        }
    }
}
