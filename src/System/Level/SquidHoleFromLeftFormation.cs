/*
 * Preset row-with-hole squid formation: 8 squids on a horizontal path from
 * ScreenHelpers.BottomLeftUpSpawnPoint, rotation 180, range 12, cone 10, speed 1.5, spawn interval
 * 0, EmptySpot -1 and the AlwaysFiringAfter1 preset.
 */
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    using Assets.Scripts.System.Level.Model;

    public class SquidHoleFromLeftFormation : SquidRowWithHoleFormation
    {
        public SquidHoleFromLeftFormation() : base(new SquidRowWithHoleConfiguration
        {
            ConeAngle = 10,
            Count = 8,
            EmptySpot = -1,
            EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter1Configuration,
            Rotation = 180,
            Range = 12,
            StartPoint = ScreenHelpers.BottomLeftUpSpawnPoint,
            SpawnInterval = 0,
            TargetSpeed = 1.5f,
            IsVertical = false
        }, -1) { }
    }
}
