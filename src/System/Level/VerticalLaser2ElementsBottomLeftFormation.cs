/*
 * Preset laser formation: two TurretLaser1 turrets on vertical paths from
 * ScreenHelpers.BottomLeftFarPoint, rotated 180 degrees, at speed 2 with a spawn interval of 3,
 * from minLevel -1.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    public class VerticalLaser2ElementsBottomLeftFormation : LasersFormationBase
    {
        public VerticalLaser2ElementsBottomLeftFormation() : base(new LaserFormationConfiguration
        {
            TurretName = TurretName.TurretLaser1.ToString(),
            StartPoint = ScreenHelpers.BottomLeftFarPoint,
            Rotation = 180,
            SpawnInterval = 3f,
            NumberOfTurrets = 2,
            TargetSpeed = 2f,
            IsVertical = true
        }, -1)
        {
        }
    }
}
