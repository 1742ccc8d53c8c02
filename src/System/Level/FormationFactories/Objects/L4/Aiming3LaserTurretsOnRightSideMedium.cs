using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{

  /// <summary>
  ///    Laser Turrets Aiming on Right Side Medium (3 laser turrets)
  ///</summary>
  public class Aiming3LaserTurretsOnRightSideMedium : TurretsOnRightSideBase
  {

    /// <summary>
    /// Half is used here rather than the 0.8 limit that the other right-side turret waves use.
    /// </summary>
    public Aiming3LaserTurretsOnRightSideMedium() : base(4)
    {
      MaxY = Half;
      NumberOfSpacecrafts = 3;
      Turret = TurretName.TurretLaser1;
    }
  }
}
