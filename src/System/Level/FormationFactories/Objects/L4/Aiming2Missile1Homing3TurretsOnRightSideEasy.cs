/*
 * Sets up a right-side turret formation: three TurretHex3 turrets, with MaxY capped at 0.8, on
 * TurretsOnRightSideBase.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class Aiming2Missile1Homing3TurretsOnRightSideEasy : TurretsOnRightSideBase
  {
    public Aiming2Missile1Homing3TurretsOnRightSideEasy() : base(4)
    {
      MaxY = 0.8f;
      NumberOfSpacecrafts = 3;
      Turret = TurretName.TurretHex3;
    }
  }
}
