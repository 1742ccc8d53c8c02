/*
 * Sets medium values on the base's inherited properties: 3 spacecraft, MaxY 0.8, a count of 2, a
 * SpawningInterval of 5 and 0.5 between spacecraft.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class CarriersOnRightSideMedium : CarriersOnRightSideBase
    {
        public CarriersOnRightSideMedium() : base(6)
        {
            NumberOfSpacecrafts = 3;
            MaxY = 0.8f;
            Count = 2;
            SpawningInterval = 5f;
            SpawnIntervalBetweenSpacecrafts = 0.5f;
        }
    }
}
