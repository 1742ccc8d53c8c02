/*
 * Builds Quantity identical horizontal laser turret formations from one injected factory and wraps
 * them in a composite with a single gap, TimeBetweenSpawns. Before each creation, the factory's
 * Speed is set from this configuration. A Quantity of zero or less gives an empty composite.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class HorizontalLaserTurretsAggregatorBase : FormationFactoryBase<HorizontalLaserTurretsConfiguration>
    {       
        protected HorizontalLaserTurretsAggregatorBase(
            int minLevel,
            HorizontalLaserTurretsConfiguration configuration) : base(minLevel)
        {
            Configuration = configuration;
        }

        [Inject]
        public TwoTurretsHorizontalAlwaysFiring TurretsHorizontal { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawnersDict = new List<IFormationSpawner>();
            for (int i = 0; i < Configuration.Quantity; i++)
            {
                // Assigns the same value on every pass. It is set before CreateFormation so that
                // each creation sees this configuration's speed on the shared factory.
                TurretsHorizontal.Configuration.Speed = Configuration.Speed;
                var formation = TurretsHorizontal.CreateFormation(options, config);
                spawnersDict.Add(formation);
            }
            // One gap value covers every spawner in the list.
            return new FormationSpawnComposite(
                Configuration.TimeBetweenSpawns, spawnersDict);
        }
    }
}
