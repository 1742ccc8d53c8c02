/*
 * Medium bomber-with-squids variant that passes 8 to the base. Compared with the L7 easy variant
 * it has 7 squids instead of 6 and a spawn delay of 9 instead of 10, with the same speed and
 * firing preset.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L8
{
    public class BomberWithSquidsKeepComingMedium : BomberWithSquidsKeepComingFormationBase
    {
        public BomberWithSquidsKeepComingMedium()
            : base(
                8,
                new SquidsInMotherFormationConfig
                {
                    EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter2Configuration,
                    Quantity = 7,
                    SpawnDelay = 9,
                    Speed = 1.5f,
                })
        {
        }
    }
}
