/*
 * Same as the bottom-left horizontal preset except for its start and rotation: three TurretLaser1
 * turrets from ScreenHelpers.TopRightFarPoint, rotated 90 degrees, minLevel -1, other settings
 * left at their defaults.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    public class HorizontalLaser3ElementsTopRightFormation : LasersFormationBase
    {
        public HorizontalLaser3ElementsTopRightFormation() : base(new LaserFormationConfiguration
        {
            TurretName = TurretName.TurretLaser1.ToString(),
            StartPoint = ScreenHelpers.TopRightFarPoint,
            Rotation = 90,
            NumberOfTurrets = 3
        }, -1)
        {
        }
    }
}
