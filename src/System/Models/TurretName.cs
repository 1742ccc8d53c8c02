/*
 * Turret variant names, with NoneTurret at zero.
 */
namespace Assets.Scripts.System.Models
{
    public enum TurretName
    {
        NoneTurret, TurretHex2, TurretHex3, TurretLaser1, TurretLaser2, TurretQuad1, TurretQuad3
    }
}
