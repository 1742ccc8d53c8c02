/*
 * Easy variant of the bomber-with-squids formation. It passes 7 and a squid config to the base: 6
 * squids at speed 1.5, a spawn delay of 10 and a firing preset.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class BomberWithSquidsKeepComingEasy : BomberWithSquidsKeepComingFormationBase
    {
        public BomberWithSquidsKeepComingEasy()
            : base(
                7,
                new SquidsInMotherFormationConfig
                {
                    EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter2Configuration,
                    Quantity = 6,
                    SpawnDelay = 10,
                    Speed = 1.5f,
                })
        {
        }
    }
}
