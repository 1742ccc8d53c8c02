/*
 * Builds one nested composite spawner that mixes debris with horizontal and vertical laser
 * formations from several edges. An outer composite wraps two inner groups. The first group holds
 * random-path debris, a top-right vertical laser and a bottom-left horizontal laser. The second
 * holds four lasers: horizontal and vertical ones from the top-right and from the bottom-left. The
 * horizontal laser factories are not declared here, so they come from the
 * LasersOnTopAndBottomFormationBase base class. The vertical laser and debris factories are
 * injected properties.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationFactories.Objects.L4;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class LasersFromEverywhereAndDebrisFormation : LasersOnTopAndBottomFormationBase
    {
        public LasersFromEverywhereAndDebrisFormation() : base(5)
        {
        }

        [Inject]
        public VerticalLaser2ElementsBottomLeftFormation VerticalLaser2ElementsBottomLeftFormation { get; set; }

        [Inject]
        public VerticalLaser2ElementsTopRightFormation VerticalLaser2ElementsTopRightFormation { get; set; }

        [Inject]
        public DebrisWithRandomPathL3Formation DebrisWithRandomPathL3Formation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // The leading float differs at each level of nesting: 10 on the outer composite, 2 and
            // 1 on the inner ones. The top-right vertical and bottom-left horizontal factories are
            // each called once per group, so each adds a spawner to both groups.
            return new FormationSpawnComposite(10f, new[]
            {
                new FormationSpawnComposite(2f, new[]
                {
                    DebrisWithRandomPathL3Formation.CreateFormation(options, config),
                    VerticalLaser2ElementsTopRightFormation.CreateFormation(options, config),
                    HorizontalLaser3ElementsBottomLeftFormation.CreateFormation(options, config)
                }),
                new FormationSpawnComposite(1f, new[]
                {
                    HorizontalLaser3ElementsTopRightFormation.CreateFormation(options, config),
                    VerticalLaser2ElementsTopRightFormation.CreateFormation(options, config),
                    HorizontalLaser3ElementsBottomLeftFormation.CreateFormation(options, config),
                    VerticalLaser2ElementsBottomLeftFormation.CreateFormation(options, config),
                })
            });
        }
    }
}
