using Assets.Scripts.System.Level.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets
{
    /// <summary>
    /// A turret near the top edge with its laser at 90 degrees and one near the bottom edge at -90,
    /// as the top-right and bottom-left laser formations have them.
    /// </summary>
    public class TwoTurretsHorizontalAlwaysFiring : TwoTurretsHorizontalAlwaysFiringBase
    {
        public TwoTurretsHorizontalAlwaysFiring() : base(new DoubleTransientLaserConfiguration
        {
            StartingPoint = new Vector2[] { ScreenHelpers.TopRightRightSpawnPoint, ScreenHelpers.BottomRightRightSpawnPoint },
            Rotations = new[] { 90, -90 },
            Speed = 3,
            LaserDamage = 1
        })
        {
        }
    }
}
