/*
 * Perk weapon names: flamethrower, vomit, nitro and atomic bomb.
 */
namespace Assets.Scripts.System.Models
{
    public enum PerkWeapons
    {
        Flamethrower, Vomit, Nitro, AtomicBomb
    }
}
