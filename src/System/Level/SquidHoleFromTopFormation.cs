/*
 * Preset row-with-hole squid formation: 12 squids on a vertical path from
 * ScreenHelpers.TopRightUpSpawnPoint, rotation 90, range 12, cone 10, speed 1.5, spawn interval 0,
 * EmptySpot -1 and the AlwaysFiringAfter1 preset.
 */
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    using FormationConfiguration = Model.FormationConfiguration;

    public class SquidHoleFromTopFormation : SquidRowWithHoleFormation
    {
        public SquidHoleFromTopFormation() : base(new SquidRowWithHoleConfiguration
        {
            ConeAngle = 10,
            Count = 12,
            EmptySpot = -1,
            EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter1Configuration,
            Rotation = 90,
            Range = 12,
            StartPoint = ScreenHelpers.TopRightUpSpawnPoint,
            SpawnInterval = 0,
            TargetSpeed = 1.5f,
            IsVertical = true
        }, -1) { }
    }
}
