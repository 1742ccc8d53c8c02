/*
 * Projectile stats for a weapon, covering damage, explosion radius, speed, lifetime, range, width,
 * torque, scale and an optional sub-weapon. Damage and ExplosionRadius store their first set value
 * in InitialDamage and InitialExplosionRadius. Clone copies a projectile, including a cloned
 * sub-weapon.
 */
using System;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Models.Weapons
{
    public class Projectile
    {
        public const string AccelerationPropertyName = "Acceleration";
        public const string DamagePropertyName = "Damage";
        public const string ExplosionRadiusPropertyName = "ExplosionRadius";
        public const string LifetimePropertyName = "Lifetime";
        public const string MaxTorquePropertyName = "MaxTorque";
        public const string SpeedPropertyName = "Speed";
        public const string WidthPropertyName = "Width";

        private float _damage;
        private float _explosionRadius;
        private Interval _scaleInterval;

        private float _scale = 1;

        public Projectile()
        {
        }

        public string Name { get; set; }

        public float Speed { get; set; }

        /// <summary>
        /// Json.NET skips Scale, so a loaded projectile starts at the default of 1.
        /// </summary>
        [JsonIgnore]
        public float Scale
        {
            get => _scale;
            set => _scale = value;
        }

        public Interval ScaleInterval
        {
            get => _scaleInterval;
            set => _scaleInterval = value;
        }
        
        public float? InitialDamage { get; set; }

        public float Damage
        {
            get => _damage;
            // Only the first set fills InitialDamage, so later changes can be compared with the
            // starting damage.
            set
            {
                if (InitialDamage == null)
                {
                    InitialDamage = value;
                }

                _damage = value;
            }
        }
        
        public float? InitialExplosionRadius { get; set; }

        public float ExplosionRadius
        {
            get => _explosionRadius;
            set
            {
                if (InitialExplosionRadius == null)
                {
                    InitialExplosionRadius = value;
                }

                _explosionRadius = value;
            }
        }

        public float MaxTorque { get; set; }

        public float Lifetime { get; set; }

        public float Range { get; set; }

        public float Width { get; set; }

        public Weapon Subweapon { get; set; }
        
        public string SubweaponName { get; set; }

        /// <summary>
        /// A null input returns null, which lets Weapon.Clone copy a weapon that has no projectile.
        /// </summary>
        public static Projectile Clone(Projectile p)
        {
            if (p == null)
            {
                return p;
            }

            // Setting Damage also fills the clone's InitialDamage with the current damage, so the
            // later InitialDamage assignment is what restores the source's starting value. A
            // source with Damage 15 and InitialDamage 10 gives a clone with 15 and 10, not 15 and
            // 15. ExplosionRadius works the same way, and Subweapon is cloned through
            // Weapon.Clone.
            var projectile = new Projectile
                  {
                      Name = p.Name,
                      Damage = p.Damage,
                      ExplosionRadius = p.ExplosionRadius,
                      Lifetime = p.Lifetime,
                      Range = p.Range,
                      InitialDamage = p.InitialDamage,
                      MaxTorque = p.MaxTorque,
                      Speed = p.Speed,
                      Width = p.Width,
                      Scale = p.Scale,
                      ScaleInterval = p.ScaleInterval,
                      Subweapon = Weapon.Clone(p.Subweapon),
                      SubweaponName = p.SubweaponName,
                      InitialExplosionRadius = p.InitialExplosionRadius
                  };
            return projectile;
        }
    }
}
