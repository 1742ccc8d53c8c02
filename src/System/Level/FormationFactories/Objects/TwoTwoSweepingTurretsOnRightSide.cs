using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// Four TurretHex2 turrets on the right side, two in the upper half and two in the lower half,
    /// within a MaxY of 0.8. Only used inside other formations (MinLevel -1).
    /// </summary>
    public class TwoTwoSweepingTurretsOnRightSide : TurretsOnRightSideBase
    {
        public TwoTwoSweepingTurretsOnRightSide() : base(-1)
        {
            MaxY = 0.8f;
            NumberOfSpacecrafts = 4;
            Turret = TurretName.TurretHex2;
        }
    }
}
