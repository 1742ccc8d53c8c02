/*
 * Preset laser formation of three TurretLaser1 turrets starting at
 * ScreenHelpers.BottomLeftFarPoint, rotated -90 degrees, with minLevel -1; IsVertical, TargetSpeed
 * and SpawnInterval keep whatever defaults the configuration has.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    public class HorizontalLaser3ElementsBottomLeftFormation : LasersFormationBase
    {
        public HorizontalLaser3ElementsBottomLeftFormation() : base(new LaserFormationConfiguration
        {
            TurretName = TurretName.TurretLaser1.ToString(),
            StartPoint = ScreenHelpers.BottomLeftFarPoint,
            Rotation = -90,
            NumberOfTurrets = 3
        }, -1)
        {
        }
    }
}
