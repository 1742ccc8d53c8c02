/*
 * Sets up a right-side turret formation: three TurretHex2 turrets, with MaxY capped at 0.8, on
 * TurretsOnRightSideBase.
 */
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class Sweeping2Cannon3TurretsOnRightSideMedium : TurretsOnRightSideBase
  {

    public Sweeping2Cannon3TurretsOnRightSideMedium() : base(3)
    {
      MaxY = 0.8f;
      NumberOfSpacecrafts = 3;
      Turret = TurretName.TurretHex2;
    }
  }
}
