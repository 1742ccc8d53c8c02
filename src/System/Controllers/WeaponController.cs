/*
 * Loads weapon definitions from the injected storage into one flat array, then answers weapon
 * queries by name, RAM budget, type and subtype. Load must run first, because every other method
 * reads the array it fills. Load also tints the plain cannons in the five cheapest tiers of
 * selectable weapons. Callers get weapons through GetNewWeapon, which returns a clone of the
 * stored definition with a fresh UniqueId. ApplyAutoLoadout and GetWeapon build on GetWeapons and
 * GetNewWeapon to fill enemy loadouts or pick the cheapest or most expensive affordable weapon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using strange.extensions.context.api;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class WeaponController : IDataController
    {

        /// <summary>
        /// Load reads exactly 5 tiers of this size, so it needs at least 50 selectable weapons, or
        /// the index goes out of range.
        /// </summary>
        public const int WeaponsPerTier = 10;

        private Weapon[] _weapons;

        /// <summary>
        /// Holds one colour per tier and is indexed by tier r from 0 to 4, so it must keep 5
        /// entries to match Load's outer loop; the enemy array follows the same rule.
        /// </summary>
        private readonly Color32[] _tiersPlayerColors =
        {
            new Color32(198, 255, 91, 255),
            new Color32(49, 255, 76, 255),
            new Color32(91, 255, 153, 255),
            new Color32(91, 255, 235, 255),
            new Color32(111, 189, 255, 255)
        };

        private readonly Color32[] _tiersEnemyColors =
        {
            new Color32(255, 159, 46, 255),
            new Color32(255, 98, 234, 255),
            new Color32(246, 85, 185, 255),
            new Color32(248, 145, 56, 255),
            new Color32(255, 56, 82, 255)
        };

        [Inject]
        public IDataStorage<Weapon[]> Data { get; set; }

        public void Load()
        {
            // Each stored entry is itself an array of weapons, and SelectMany merges them all into
            // one list.
            _weapons = Data.LoadAll().SelectMany(s => s).ToArray();

            // Sorting ascending by Ram makes positions r*10 to r*10+9 form tier r; for example,
            // the weapon at sorted index 23 falls in tier 2 and gets the third colour.
            var weaponsOrderedByRam = GetAllSelectableWeapons().OrderBy(w => w.Ram).ToArray();
            for (int r = 0; r < 5; r++)
            {
                for (int w = 0; w < WeaponsPerTier; w++)
                {
                    Weapon weapon = weaponsOrderedByRam[w + r * WeaponsPerTier];
                    // Only plain cannons are recoloured, but every weapon in the slice still takes
                    // up a tier position.
                    if (weapon.Type == WeaponType.Cannon && weapon.SubType == WeaponSubType.None)
                    {
                        weapon.PlayerColor = _tiersPlayerColors[r];
                        weapon.EnemyColor = _tiersEnemyColors[r];
                    }
                }
            }
        }

        public void Save()
        {
            Data.Save(_weapons);
        }

        /// <summary>
        /// The first weapon with a matching name is cloned; an unknown name logs an error and
        /// returns null.
        /// </summary>
        public Weapon GetNewWeapon(string weaponName)
        {
            var original = _weapons.FirstOrDefault(weapon => weapon.Name == weaponName);

            if (original != null)
            {
                var result = Cloner.Clone(original);
                result.UniqueId = Guid.NewGuid();
                return result;
            }

            Debug.LogError($"Cannot clone weapon {weaponName}");
            return null;
        }

        public IEnumerable<Weapon> GetAllWeapons()
        {
            return _weapons;
        }

        /// <summary>
        /// Selectable means neither NotInitial nor Unique, so Load's tiers leave out both kinds.
        /// </summary>
        public IEnumerable<Weapon> GetAllSelectableWeapons()
        {
            return _weapons.Where(w => !w.NotInitial && !w.Unique);
        }

        public float GetRawDamage(string weaponName)
        {
            // An unknown name yields 0, the default float.
            return _weapons.Where(weapon => weapon.Name == weaponName).Select(weapon => weapon.Projectile.Damage).FirstOrDefault();
        }

        /// <summary>
        /// Wraps w as the Subweapon of a zero-speed projectile whose lifetime is random between 0
        /// and 0.1 seconds. Fire rates and name are copied from w, while the count and pattern
        /// describe what gets spawned.
        /// </summary>
        public Weapon CreateSpawnerFrom(Weapon w, int nrOfProjectiles, string pattern)
        {
            return new Weapon
            {
                Projectile = new Projectile()
                {
                    Name = "Invisible Spawner Grenade",
                    Lifetime = UnityEngine.Random.Range(0f, 0.1f),
                    Speed = 0,
                    Subweapon = w,
                    InitialDamage = w.Projectile.InitialDamage
                },
                Type = WeaponType.SpawnerGrenade,
                FireRate = w.FireRate,
                InitialFireRate = w.InitialFireRate,
                Name = w.Name,
                ProjectilesCount = nrOfProjectiles,
                SpawnerPattern = pattern
            };
        }

        /// <summary>
        /// Unlike GetAllSelectableWeapons, this keeps Unique and NotInitial weapons, filtering only
        /// by Ram at or below the budget.
        /// </summary>
        public ICollection<Weapon> GetWeapons(int ram)
        {
            return _weapons.Where(w => w.Ram <= ram).ToList();
        }

        public void ApplyAutoLoadout(Models.Spacecraft.Spacecraft s)
        {
            ICollection<Weapon> availableWeapons = GetWeapons(s.Ram);
            int ramLeft = s.Ram;
            // The loadout is reset before the null check, so a spacecraft on the default
            // configuration ends up with an empty loadout.
            s.Loadout = new Loadout();

            // Null if default is used.
            if ((s.EnemyConfiguration == null) || (s.EnemyConfiguration.Weapons == null))
            {
                return;
            }

            foreach (var spacecraftWeapon in s.EnemyConfiguration.Weapons)
            {
                // Each pick is drawn from what the remaining RAM can afford. With Ram 10, Count 3
                // and only 4-RAM matches, the picks leave 6 and then 2 RAM, and the third pick is
                // skipped.
                for (int i = 0; i < spacecraftWeapon.Count; i++)
                {
                    Weapon weaponConfiguration = GetWeaponFromConfiguration(spacecraftWeapon, availableWeapons, ramLeft);
                    if (weaponConfiguration == null) continue;
                    Weapon clone = GetNewWeapon(weaponConfiguration.Name);
                    s.Loadout.Add(clone);
                    ramLeft -= weaponConfiguration.Ram;
                }
            }
        }

        private Weapon GetWeaponFromConfiguration(SpacecraftWeapon spacecraftWeaponweapon, ICollection<Weapon> availableWeapons, int currentRam)
        {
            // SubType None matches any subtype of the type; Unique weapons are always excluded,
            // and the shuffle makes the choice random.
            if (spacecraftWeaponweapon.SubType == WeaponSubType.None)
            {
                return CollectionHelpers.Shuffle(availableWeapons.Where(w => w.Type == spacecraftWeaponweapon.Type && w.Ram <= currentRam && !w.Unique)).FirstOrDefault();
            }

            return CollectionHelpers.Shuffle(availableWeapons.Where(w => w.Type == spacecraftWeaponweapon.Type && w.SubType == spacecraftWeaponweapon.SubType && w.Ram <= currentRam && !w.Unique)).FirstOrDefault();
        }

        public Weapon GetWorstWeapon(WeaponType weaponType, int ram, WeaponSubType? subType = null, bool hasToBePlayable = false)
        {
            return GetWeapon(weaponType, ram, subType, false, hasToBePlayable);
        }

        public Weapon GetBestWeapon(WeaponType weaponType, int ram, WeaponSubType? subType = null, bool hasToBePlayable = false)
        {
            return GetWeapon(weaponType, ram, subType, true, hasToBePlayable);
        }

        public Weapon GetWeapon(WeaponType weaponType, int ram, WeaponSubType? subType = null, bool best = false, bool hasToBePlayable = false)
        {
            IEnumerable<Weapon> availableWeapons = GetWeapons(ram);
            if (best)
            {
                // In descending order the first match is the most expensive affordable weapon;
                // ascending order gives the cheapest.
                availableWeapons = availableWeapons.OrderByDescending(w => w.Ram);
            }
            else
            {
                availableWeapons = availableWeapons.OrderBy(w => w.Ram);
            }

            var result = hasToBePlayable ?
                            availableWeapons.Where(w => w.IsOfType(weaponType, subType) && !w.NotInitial).FirstOrDefault() :
                            availableWeapons.Where(w => w.IsOfType(weaponType, subType)).FirstOrDefault();

            if (result == null)
            {
                // The fallback drops the RAM budget and playability and takes the cheapest weapon
                // of the type overall, widening a None subtype to null. First throws if no weapon
                // of that type exists at all.
                if (subType == WeaponSubType.None) subType = null;
                result = GetAllWeapons().Where(w => w.IsOfType(weaponType, subType)).OrderBy(w => w.Ram).First();
            }

            // The caller receives a fresh clone, not the stored definition.
            result = GetNewWeapon(result.Name);
            return result;
        }

        public Weapon GetReadyToFireWeapon(WeaponType weaponType, int ram, WeaponSubType? subType = null, bool hasToBePlayable = false)
        {
            Weapon weapon = GetWorstWeapon(weaponType, ram, subType, hasToBePlayable);
            // Only grenade types are changed; every other type comes back exactly as
            // GetWorstWeapon chose it.
            switch (weaponType)
            {
                case WeaponType.Grenade:
                case WeaponType.SpawnerGrenade:
                    // Init frame.
                    weapon.Projectile.Lifetime = 0;
                    break;
            }
            return weapon;
        }
    }
}
