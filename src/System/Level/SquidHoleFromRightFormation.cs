/*
 * Preset row-with-hole squid formation: 8 squids on a horizontal path from
 * ScreenHelpers.TopRightRightSpawnPoint, rotation 0, range 12, cone 10, speed 1.5, and a 0.02
 * spawn interval where the other hole presets use 0.
 */
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    using Assets.Scripts.System.Level.Model;

    public class SquidHoleFromRightFormation : SquidRowWithHoleFormation
    {
        public SquidHoleFromRightFormation() : base(new SquidRowWithHoleConfiguration
        {
            ConeAngle = 10,
            Count = 8,
            EmptySpot = -1,
            EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter1Configuration,
            Rotation = 0,
            Range = 12,
            StartPoint = ScreenHelpers.TopRightRightSpawnPoint,
            SpawnInterval = 0.02f,
            TargetSpeed = 1.5f,
            IsVertical = false
        }, -1){}
    }
}
