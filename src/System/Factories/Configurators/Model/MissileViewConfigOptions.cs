/*
 * Projectile options plus a Radar; when it is null, the missile gets no radar.
 */
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class MissileViewConfigOptions : ProjectileViewConfigOptions
    {
        public Radar Radar { get; set; }
    }
}
