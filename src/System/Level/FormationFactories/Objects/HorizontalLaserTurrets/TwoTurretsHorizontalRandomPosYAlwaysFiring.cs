using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets
{
    /// <summary>
    /// Two turrets one behind the other at a random height in the upper half, lasers at 90
    /// degrees. Users set StartingPoint to a fresh random point before each
    /// creation.
    /// </summary>
    public class TwoTurretsHorizontalRandomPosYAlwaysFiring : TwoTurretsHorizontalAlwaysFiringBase
    {
        public TwoTurretsHorizontalRandomPosYAlwaysFiring() : base(new DoubleTransientLaserConfiguration
        {
            Rotations = new[] { 90, 90 },
            Speed = 3,
            LaserDamage = 1
        })
        {
        }
    }
}
