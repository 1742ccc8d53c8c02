/*
 * Enemy archetypes, with None at zero and Unknown as the last member.
 */
namespace Assets.Scripts.System.Models
{
    public enum EnemyModel
    {
        None,
        Attracter,
        Repeller,
        Kamikaze,
        Debris,
        Simple,
        Turret,
        Carrier,
        Unknown
    }
}
