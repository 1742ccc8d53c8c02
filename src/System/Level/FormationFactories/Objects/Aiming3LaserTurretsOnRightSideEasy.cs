using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects
{
    /// <summary>
    /// Three TurretLaser1 turrets on the right side, within Half the height, like the level-four Medium
    /// one. Only used inside other formations (MinLevel -1).
    /// </summary>
    public class Aiming3LaserTurretsOnRightSideEasy : TurretsOnRightSideBase
    {
        public Aiming3LaserTurretsOnRightSideEasy() : base(-1)
        {
            MaxY = Half;
            NumberOfSpacecrafts = 3;
            Turret = TurretName.TurretLaser1;
        }
    }
}
