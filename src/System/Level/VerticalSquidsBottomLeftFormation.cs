/*
 * Preset squid formation built by SquidFormationBase: eight SpaceSquid enemies on vertical paths
 * from ScreenHelpers.BottomLeftInsidePoint, rotated 180, with speed 1, spawn interval 1, weapon
 * range 6 and cone angle 20. They use the AlwaysFiringConfiguration preset, whose initial delay is
 * 0 to 0.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level
{
    using FormationConfiguration = Model.FormationConfiguration;

    public class VerticalSquidsBottomLeftFormation: SquidFormationBase
    {
        public VerticalSquidsBottomLeftFormation() : base(new SquidFormationConfiguration
        {
            SquidName = "SpaceSquid",
            StartPoint = ScreenHelpers.BottomLeftInsidePoint,
            Rotation = 180,
            SpawnInterval = 1f,
            TargetSpeed = 1f,
            Range = 6,
            Quantity = 8,
            ConeAngle = 20f,
            IsVertical = true,
            EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringConfiguration
        }, -1)
        {
        }
    }
}
