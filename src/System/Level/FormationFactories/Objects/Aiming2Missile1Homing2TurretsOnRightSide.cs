using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// Two TurretHex3 turrets on the right side, within a MaxY of 0.8. Only used inside other
    /// formations (MinLevel -1).
    /// </summary>
    public class Aiming2Missile1Homing2TurretsOnRightSide : TurretsOnRightSideBase
    {
        public Aiming2Missile1Homing2TurretsOnRightSide() : base(-1)
        {
            MaxY = 0.8f;
            NumberOfSpacecrafts = 2;
            Turret = TurretName.TurretHex3;
        }
    }
}
