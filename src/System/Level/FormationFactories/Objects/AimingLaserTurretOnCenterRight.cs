using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// One TurretLaser1 turret at the centre of the right side. Only used inside other formations
    /// (MinLevel -1).
    /// </summary>
    public class AimingLaserTurretOnCenterRight : TurretsOnRightSideBase
    {
        public AimingLaserTurretOnCenterRight() : base(-1)
        {
            MaxY = 0f;
            NumberOfSpacecrafts = 1;
            Turret = TurretName.TurretLaser1;
        }
    }
}
