/*
 * Kamikaze carrier holding five kamikazes, spawned from the wide right side.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class ExplodingKamikazeCarrierVeryEasy : KamikazeExplodingCarrierBase
    {
        public ExplodingKamikazeCarrierVeryEasy() : base(1, new KamikazeCarrierConfig
        {
            NumberOfKamikazesInCarrier = 5,
            SpawningArea = new[] { SpawningAreas.WideRightSide }
        })
        {
            // Runs after the base constructor, so the LevelOneFiringConfig preset overrides any
            // firing configuration the base gave Configuration.
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig;
        }
    }
}
