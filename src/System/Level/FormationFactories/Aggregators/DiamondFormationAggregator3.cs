/*
 * Builds an enemy wave from three copies of the injected classic diamond: one on its normal path
 * and two on horizontal paths starting 2 units above and 2 units below it. The constructor only
 * stores the firing configuration. DiamondClassicFormation must be injected before
 * CreateFormation, since every copy is created through it.
 */
using System;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    /// <summary>
    /// Diamond formation with additional diamonds shifted up and down.
    /// </summary>
    public class DiamondFormationAggregator3 : FormationFactoryBase<Model.FormationConfiguration>
    {
        /// <summary>
        /// Constructor with weapon configuration parameter.
        /// </summary>
        protected DiamondFormationAggregator3(EnemyFiringConfiguration configuration)
            : base(-1)
        {
            // A fresh FormationConfiguration carries only the given firing configuration into the
            // base class.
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
            // These path builders are handed to CreateWithPath: a start point (x, y) becomes a
            // linear horizontal path from (x, y + 2) here, and from (x, y - 2) on the next line.
            var up = new Func<Vector2, Path>(p => new LinearHorizontalTransientPath(p + new Vector2(0, 2)));
            var down = new Func<Vector2, Path>(p => new LinearHorizontalTransientPath(p + new Vector2(0, -2)));

            // The unshifted diamond sits beside a nested composite that holds the upper and lower
            // copies, and both composites use the same Xoffset.
            return new FormationSpawnComposite(Xoffset, new IFormationSpawner[] {
                                                DiamondClassicFormation.CreateFormation(options, config),
                                                new FormationSpawnComposite(Xoffset, new IFormationSpawner[] {
                                                DiamondClassicFormation.CreateWithPath(up, options, config),
                                                DiamondClassicFormation.CreateWithPath(down, options, config) }) });
        }
    }
}
