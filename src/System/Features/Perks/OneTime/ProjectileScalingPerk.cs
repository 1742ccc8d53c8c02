/*
 * Applies projectile scale modifiers to the spacecraft through PerkHelpers, passing the active
 * count and a sign given at construction.
 */
using System.Linq;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class ProjectileScalingPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly int _scaleSign;

        protected ProjectileScalingPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int scaleSign)
            : base(perkAvailabilityConfiguration)
        {
            _scaleSign = scaleSign;
        }

        public override void Activate()
        {
            PerkHelpers.ApplyProjectileScaleModifiers(Config.Spacecraft, ActiveCount, _scaleSign);
        }

        /// <summary>
        /// Writes to the Unity log the scale, fire rate and damage of each arsenal weapon named
        /// wpn. The format prints the name first, using index 3.
        /// </summary>
        public void PrintShit(string wpn)
        {
            foreach (var w in Config.Spacecraft.Arsenal.Where(w => w.Weapon.Name == wpn))
            {
                UnityEngine.Debug.LogFormat("[{3}] S: {0}  FR: {1}   D: {2}", w.Weapon.Projectile.Scale, w.Weapon.FireRate, w.Weapon.Projectile.Damage, wpn);
            }
        }
    }
}
