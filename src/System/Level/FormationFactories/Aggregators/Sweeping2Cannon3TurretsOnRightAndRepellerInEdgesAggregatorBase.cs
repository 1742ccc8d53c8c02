/*
 * Configures the turrets-plus-repellers aggregator to use the medium sweeping two-cannon turret
 * factory, and makes the turrets tougher once the formation is ready. The inherited
 * CreateFormation builds the attracters and turrets, and this class only picks the turret source
 * and adjusts health afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class
        Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorBase :
            TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        protected Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorBase(int minLevel,
            TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration configuration) : base(minLevel, configuration)
        {
        }
        
        [Inject]
        public Sweeping2Cannon3TurretsOnRightSideMedium Sweeping2Cannon3TurretsOnRightSideMedium { get; set; }

        /// <summary>
        /// Runs after injection, so the injected turret factory exists by this point. It must be
        /// assigned before the inherited CreateFormation uses TurretsFormation.
        /// </summary>
        [PostConstruct]
        public void PostConstruct()
        {
            TurretsFormation = Sweeping2Cannon3TurretsOnRightSideMedium;
        }

        /// <summary>
        /// Only spacecraft whose model is Turret are changed; attracters and anything else in the
        /// formation keep their health. For example, a turret with health 10 ends up with 40.
        /// </summary>
        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts.Where(spacecraft =>
                spacecraft.EnemyConfiguration.Model == EnemyModel.Turret))
            {
                spacecraft.Health *= 4;
            }
        }
    }
}
