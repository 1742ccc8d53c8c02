/*
 * Weapon model holding firing stats, a projectile, a radar, weight, colours, flags and a
 * per-instance UniqueId. Weapons compare and hash by Name alone, so two differently tuned weapons
 * with the same name are equal. FireRate stores its first value in InitialFireRate, and Clone
 * builds a copy with its own cloned radar and projectile. WeaponsHelper.IsOfType matches a weapon
 * by type and, optionally, by subtype.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Models.Weapons
{
    public class Weapon : IEquatable<Weapon>
    {
        private float _firerate;
        
        private bool? _nonDestructive;
        /// <summary>
        /// A public field that Clone copies, so a clone starts with the same next fire time as its
        /// source.
        /// </summary>
        public float NextFireTime;
        public const string FireRatePropertyName = "FireRate";
        public const string ProjectilesCountPropertyName = "ProjectilesCount";
        public const string RamPropertyName = "Ram";

        /// <summary>
        /// Every instance, clones included, gets a fresh Guid, because Clone does not copy this
        /// field.
        /// </summary>
        public Guid UniqueId = Guid.NewGuid();

        public WeaponType Type { get; set; }

        public WeaponSubType SubType { get; set; }

        public string Name { get; set; }

        public Projectile Projectile { get; set; }

        public Radar Radar { get; set; }

        public string SpawnerPattern { get; set; }

        public int ProjectilesCount { get; set; }

        public float ConeAngle { get; set; }

        public float? InitialFireRate { get; set; }

        public float FireRate
        {
            get => _firerate;
            set
            {
                if (InitialFireRate == null)
                {
                    InitialFireRate = value;
                }

                _firerate = value;
            }
        }

        public WeaponWeight Weight { get; set; }

        public int Ram { get; set; }
        
        public bool NonDestructive{
	        // With no value set, the answer comes from IsNativeNonDestructiveType; any set value,
	        // false included, takes precedence.
	        get => _nonDestructive ?? this.IsNativeNonDestructiveType();
	        set => _nonDestructive = value;
        }

        public bool NotInitial { get; set; }

        public bool Unique { get; set; }
        
        [CanBeNull]
        public string ExplosionAnimation { get; set; }

        public bool Muted { get; set; }
        
        [CanBeNull]
        public ColorWrapper PlayerColor { get; set; }
        
        [CanBeNull]
        public ColorWrapper EnemyColor { get; set; }

        public static Weapon Clone(Weapon e)
        {
            if (e == null)
            {
                return e;
            }

            // Copying NonDestructive through the getter stores the resolved answer as an explicit
            // value on the clone. FireRate is set before InitialFireRate, so the source's initial
            // rate overwrites the one the setter captured.
            var newEnemy = new Weapon
                           {
                               FireRate = e.FireRate,
                               InitialFireRate = e.InitialFireRate,
                               Name = e.Name,
                               NextFireTime = e.NextFireTime,
                               ProjectilesCount = e.ProjectilesCount,
                               SpawnerPattern = e.SpawnerPattern,
                               Type = e.Type,
                               Muted = e.Muted,
                               SubType = e.SubType,
                               Radar = Radar.Clone(e.Radar),
                               Projectile = Projectile.Clone(e.Projectile),
                               Ram = e.Ram,
                               NonDestructive = e.NonDestructive,
                               Weight = e.Weight,
                               ConeAngle = e.ConeAngle,
                               NotInitial = e.NotInitial,
                               Unique = e.Unique,
                               ExplosionAnimation = e.ExplosionAnimation,
                               PlayerColor = e.PlayerColor,
                               EnemyColor = e.EnemyColor
                           };
            return newEnemy;
        }

        public bool Equals(Weapon other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality uses Name only, matching GetHashCode, and two null names count as equal.
            return string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Weapon) obj);
        }

        public override int GetHashCode()
        {
            return (Name != null ? Name.GetHashCode() : 0);
        }
    }

    public static class WeaponsHelper
    {
        public static bool IsOfType(
            this Weapon w,
            WeaponType type,
            WeaponSubType? subType = null)
        {
            // A null subType matches any subtype, so IsOfType(t) is true for every weapon of type
            // t, while IsOfType(t, s) also requires SubType s.
            return w.Type == type && (subType == null || w.SubType == subType.GetValueOrDefault());
        }
    }
}
