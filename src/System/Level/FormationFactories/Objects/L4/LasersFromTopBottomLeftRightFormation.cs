/*
 * Builds a level-four laser formation that adds two vertical two-element lasers to whatever the
 * base laser formation produces. CreateFormation puts the two vertical lasers in an inner
 * composite. It then places that composite beside the base result in an outer composite, and every
 * child gets the same options and config.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class LasersFromTopBottomLeftRightFormation : LasersOnTopAndBottomFormationBase
    {
        public LasersFromTopBottomLeftRightFormation() : base(Constants.LevelFourIndex) { }

        #region DI (Formations)

        [Inject]
        public VerticalLaser2ElementsBottomLeftFormation VerticalLaser2ElementsBottomLeftFormation { get; set; }

        [Inject]
        public VerticalLaser2ElementsTopRightFormation VerticalLaser2ElementsTopRightFormation { get; set; }

        #endregion

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
                                                          FormationAutoConfigOptions config)
        {
            // The outer composite gets first argument 0 and the inner one gets 1. Both injected
            // properties are dereferenced here, so they must be set before this runs.
            return new FormationSpawnComposite(0, new IFormationSpawner[]
            {
                new FormationSpawnComposite(1, new []
                {
                    VerticalLaser2ElementsBottomLeftFormation.CreateFormation(options, config),
                    VerticalLaser2ElementsTopRightFormation.CreateFormation(options, config),
                }),
                base.CreateFormation(options, config)
            });
        }
    }
}
