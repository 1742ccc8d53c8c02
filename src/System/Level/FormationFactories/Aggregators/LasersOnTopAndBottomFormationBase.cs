/*
 * Combines a top-right and a bottom-left three-element horizontal laser formation into one
 * composite with a zero gap. Both come from injected factories that receive the same options and
 * config.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    /// <summary>
    /// The class is not abstract, but its only constructor is protected, so only subclasses can
    /// create instances.
    /// </summary>
    public class LasersOnTopAndBottomFormationBase : FormationFactoryBase<FormationConfiguration>
    {

        protected LasersOnTopAndBottomFormationBase(int minLevel) : base(minLevel)
        {
        }

        [Inject]
        public HorizontalLaser3ElementsTopRightFormation HorizontalLaser3ElementsTopRightFormation { get; set; }

        [Inject]
        public HorizontalLaser3ElementsBottomLeftFormation HorizontalLaser3ElementsBottomLeftFormation { get; set; }

        public override IFormationSpawner CreateFormation(
            LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The top-right formation is listed before the bottom-left one.
            return new FormationSpawnComposite(
                0f,
                new List<IFormationSpawner>
                {
                    HorizontalLaser3ElementsTopRightFormation.CreateFormation(options, config),
                    HorizontalLaser3ElementsBottomLeftFormation.CreateFormation(options, config)
                });
        }
    }
}
