/*
 * Preset laser formation: two TurretLaser1 turrets on vertical paths from
 * ScreenHelpers.TopRightFarPoint, rotated 0 degrees, at speed 2 with a spawn interval of 3, from
 * minLevel -1.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    public class VerticalLaser2ElementsTopRightFormation : LasersFormationBase
    {
        public VerticalLaser2ElementsTopRightFormation() : base(new LaserFormationConfiguration
        {
            TurretName = TurretName.TurretLaser1.ToString(),
            StartPoint = ScreenHelpers.TopRightFarPoint,
            Rotation = 0,
            SpawnInterval = 3f,
            NumberOfTurrets = 2,
            TargetSpeed = 2f,
            IsVertical = true
        }, -1)
        {
        }
    }
}
