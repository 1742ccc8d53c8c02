/*
 * Sets up a right-side turret formation: two TurretHex3 turrets, with MaxY capped at 0.8, on
 * TurretsOnRightSideBase.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class Aiming2Cannon2TurretsOnRightSideEasy : TurretsOnRightSideBase
  {
    public Aiming2Cannon2TurretsOnRightSideEasy() : base(3)
    {
      MaxY = 0.8f;
      NumberOfSpacecrafts = 2;
      Turret = TurretName.TurretHex3;
    }
  }
}
