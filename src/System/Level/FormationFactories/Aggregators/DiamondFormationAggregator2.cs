/*
 * Builds an enemy wave from two copies of the injected classic diamond. One copy follows its
 * normal path and the other follows a horizontal path that starts 2 units higher, with both
 * grouped under the same Xoffset. The constructor only stores the given firing configuration.
 * DiamondClassicFormation has to be injected before CreateFormation runs, because both copies are
 * created through it.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    /// <summary>
    /// Diamond formation with an additional diamond shifted upward.
    /// </summary>
    public class DiamondFormationAggregator2 : FormationFactoryBase<Model.FormationConfiguration>
    {
        /// <summary>
        /// Constructor with weapon configuration parameter.
        /// </summary>
        protected DiamondFormationAggregator2(EnemyFiringConfiguration configuration)
            : base(-1)
        {
            // The firing configuration is wrapped in a fresh FormationConfiguration so that the
            // base class's Configuration carries it.
            var conf = new Model.FormationConfiguration();
            conf.EnemyFiringConfiguration = configuration;
            Configuration = conf;
        }

        /// <summary>
        /// Diamond classic formation injection.
        /// </summary>
        [Inject]
        public DiamondClassicFormation DiamondClassicFormation { get; set; }


        /// <summary>
        /// Creates the composite diamond formation.
        /// </summary>
        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The second element is itself a composite holding only the shifted diamond; its path
            // function turns a start point (x, y) into a linear horizontal path from (x, y + 2).
            return new FormationSpawnComposite(Xoffset, new IFormationSpawner[] {
                                                DiamondClassicFormation.CreateFormation(options, config),
                                                new FormationSpawnComposite(Xoffset, new IFormationSpawner[] {
                                                DiamondClassicFormation.CreateWithPath(p => new LinearHorizontalTransientPath(p + new Vector2(0, 2)), options, config) }) });
        }
    }
}
