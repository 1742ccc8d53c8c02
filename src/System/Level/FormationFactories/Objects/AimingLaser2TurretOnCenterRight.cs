using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// One TurretLaser2 turret at the centre of the right side. Only used inside other formations
    /// (MinLevel -1).
    /// </summary>
    public class AimingLaser2TurretOnCenterRight : TurretsOnRightSideBase
    {
        public AimingLaser2TurretOnCenterRight() : base(-1)
        {
            MaxY = 0f;
            NumberOfSpacecrafts = 1;
            Turret = TurretName.TurretLaser2;
        }
    }
}
