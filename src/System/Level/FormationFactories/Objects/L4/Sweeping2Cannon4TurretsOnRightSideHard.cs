/*
 * Sets level-four turret values after the base constructor has run: MaxY 0.8, five spacecraft and
 * TurretHex2 turrets. These overwrite anything the base assigned to the same properties.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class Sweeping2Cannon4TurretsOnRightSideHard
        : TurretsOnRightSideBase
    {
        public Sweeping2Cannon4TurretsOnRightSideHard() : base(Constants.LevelFourIndex)
        {
            MaxY = 0.8f;
            NumberOfSpacecrafts = 5;
            Turret = TurretName.TurretHex2;
        }
    }
}
