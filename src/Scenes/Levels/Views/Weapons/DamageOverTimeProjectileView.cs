/*
 * ProjectileView subclass with no members of its own; the laser views derive from it.
 */
namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class DamageOverTimeProjectileView : ProjectileView
    {
    }
}
