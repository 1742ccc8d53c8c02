using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// One TurretHex3 turret on the right side, within a MaxY of 0.8. Only used inside other formations
    /// (MinLevel -1).
    /// </summary>
    public class Aiming2Missile1Homing1TurretsOnRightSide : TurretsOnRightSideBase
    {
        public Aiming2Missile1Homing1TurretsOnRightSide() : base(-1)
        {
            MaxY = 0.8f;
            NumberOfSpacecrafts = 1;
            Turret = TurretName.TurretHex3;
        }
    }
}
