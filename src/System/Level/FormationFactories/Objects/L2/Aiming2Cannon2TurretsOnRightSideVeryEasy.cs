/*
 * Configures a single TurretHex3 turret on the right side with MaxY 0.8, set after the base
 * constructor runs.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class Aiming2Cannon2TurretsOnRightSideVeryEasy : TurretsOnRightSideBase
    {
        public Aiming2Cannon2TurretsOnRightSideVeryEasy()
            : base(2)
        {
            MaxY = 0.8f;
            NumberOfSpacecrafts = 1;
            Turret = TurretName.TurretHex3;
        }
    }
}
