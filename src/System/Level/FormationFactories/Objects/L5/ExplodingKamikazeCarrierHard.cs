/*
 * Configures the inherited exploding kamikaze carrier for level five with seven kamikazes and four
 * spawning-area entries: WideRightSide twice, plus the upper and lower sides. The constructor body
 * then sets level-one firing on the configuration the base constructor stored.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class ExplodingKamikazeCarrierHard
        : KamikazeExplodingCarrierBase
    {
        public ExplodingKamikazeCarrierHard()
            : base(Constants.LevelFiveIndex, new KamikazeCarrierConfig
            {
                NumberOfKamikazesInCarrier = 7,
                SpawningArea = new []
                {
                    SpawningAreas.WideRightSide,
                    SpawningAreas.WideRightSide,
                    SpawningAreas.WideUpperSide,
                    SpawningAreas.WideLowerSide,
                }
            })
        {
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig;
        }
    }
}
