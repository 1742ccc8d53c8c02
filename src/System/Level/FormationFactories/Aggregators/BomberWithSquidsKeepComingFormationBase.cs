/*
 * Supplies the single mother for the squid-hole spawner setup: the injected follow-ball bomber
 * factory builds it, and the base class's CreateFormation then configures the four squid-hole
 * spawners, delays and firing around it.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L6;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class BomberWithSquidsKeepComingFormationBase : SquidsAsSpawnersWithMotherFormationBase
    {
        protected BomberWithSquidsKeepComingFormationBase(int minLevel, SquidsInMotherFormationConfig configuration)
            : base(minLevel, configuration)
        {
        }

        [Inject]
        public FollowBallBomberStrafing1BomberFormation FollowBallBomberStrafing1BomberFormation { get; set; }

        /// <summary>
        /// Called by the base CreateFormation before the spawners are configured, with the caller's
        /// config still unchanged; the returned list always holds exactly one mother.
        /// </summary>
        protected override List<IFormationSpawner> GetMothers(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var mothers = new List<IFormationSpawner>();
            mothers.Add(FollowBallBomberStrafing1BomberFormation.CreateFormation(options, config));
            return mothers;
        }
    }
}
