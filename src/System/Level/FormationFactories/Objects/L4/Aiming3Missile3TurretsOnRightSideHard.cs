using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4{
  /// <summary>
  ///    Missile Turrets Aiming on Right Side Hard (3 turrets 3 missile each)
  ///</summary>
  public class Aiming3Missile3TurretsOnRightSideHard : TurretsOnRightSideBase
  {

    /// <summary>
    /// Three TurretQuad3 turrets on the right, kept within a MaxY of 0.8.
    /// </summary>
    public Aiming3Missile3TurretsOnRightSideHard() : base(4)
    {
      MaxY = 0.8f;
      NumberOfSpacecrafts = 3;
      Turret = TurretName.TurretQuad3;
    }
  }

}
