/*
 * Projectile options plus a Radar configuration for the mine.
 */
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class MineViewConfigOptions : ProjectileViewConfigOptions
    {
        public Radar Radar { get; set; }
    }
}
