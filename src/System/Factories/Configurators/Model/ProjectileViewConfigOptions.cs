/*
 * Shared projectile options: the weapon whose projectile data configurators pass to the view,
 * extra projectile information, a non-destructive flag and the player's view.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class ProjectileViewConfigOptions : GameObjectConfigurationOptions
    {
        public Weapon Weapon { get; set; }
        public ProjectileInformation Information { get; set; }
        public bool NonDestructive { get; set; }
        public SpacecraftView PlayerView { get; set; }
    }
}
