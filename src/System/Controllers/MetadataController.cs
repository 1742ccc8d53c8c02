/*
 * Builds per-type statistics over the game's weapons and spacecraft, and passes values taken from
 * the playable spacecraft back to the spacecraft controller. Load pulls item lists from the two
 * injected controllers and groups each list by its Type. For every group it feeds chosen numeric
 * properties into fresh PropertyMetadataValue objects, then stores them in a PropertyMetadata
 * under the type's name. Spacecraft statistics are built twice, once over all spacecraft and once
 * over the playable ones, and only the playable set drives CalculateRelativePower. All weapon
 * handlers share UpdatePropsGeneric, which pairs each getter with the value it updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class MetadataController: IDataController
    {
        /// <summary>
        /// Both injected controllers must be set before Load runs, since Load dereferences each of
        /// them without a null check.
        /// </summary>
        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        /// <summary>
        /// Keyed by WeaponType name. It is assigned a new empty object first and only then filled
        /// by CalculateWeapons.
        /// </summary>
        public PropertyMetadata WeaponsMetadata { get; private set; }

        public PropertyMetadata SpacecraftsMetadata { get; private set; }
        /// <summary>
        /// Built from playable spacecraft only, so its figures can differ from SpacecraftsMetadata;
        /// its Health, Speed and Ram entries feed CalculateRelativePower.
        /// </summary>
        public PropertyMetadata PlayerSpacecraftsMetadata { get; private set; }

        public void Load()
        {
            SpacecraftsMetadata = CalculateSpacecrafts(SpacecraftController.GetAllSpacecrafts());
            WeaponsMetadata = new PropertyMetadata();
            CalculateWeapons(WeaponsMetadata, WeaponController.GetAllWeapons());

            // The playable statistics must exist before CalculateRelativePower is called. The keys
            // "Health", "Speed" and "Ram" are the Name values given in CalculateSpacecrafts, so
            // the two places must be kept in step.
            PlayerSpacecraftsMetadata = CalculateSpacecrafts(SpacecraftController.GetPlayableSpacecrafts());
            SpacecraftController.CalculateRelativePower(
                PlayerSpacecraftsMetadata.GetOverallMetadata("Health").RelativeMin,
                PlayerSpacecraftsMetadata.GetOverallMetadata("Speed").RelativeMin,
                PlayerSpacecraftsMetadata.GetOverallMetadata("Ram").RelativeMin
            );
        }

        /// <summary>
        /// Fills the caller's PropertyMetadata instead of returning a new one, adding one entry per
        /// weapon type present in the input.
        /// </summary>
        public void CalculateWeapons(PropertyMetadata metadata, IEnumerable<Weapon> weapons)
        {
            // Grouping by Type lets each handler see every weapon of one type at once, so each
            // group gets its own statistics.
            var types = weapons.GroupBy(p => p.Type);

            foreach (var structures in types)
            {
                IEnumerable<PropertyMetadataValue> props = null;

                switch (structures.Key)
                {
                    case WeaponType.Laser:
                        props = HandleLasers(structures);
                        break;

                    case WeaponType.Cannon:
                        props = HandleCannons(structures);
                        break;

                    case WeaponType.Grenade:
                        props = HandleGrenades(structures);
                        break;

                    case WeaponType.Missile:
                        props = HandleMissiles(structures);
                        break;

                    case WeaponType.SpawnerGrenade:
                        props = HandleSpawnerGrenade(structures);
                        break;

                    // Types without a handler are skipped, so no key is added for them.
                    default:
                        continue;
                }

                // An entry is added only when a handler produced a sequence.
                if (props != null)
                {
                    metadata.Add(structures.Key.ToString(), props);
                }
            }
        }

        /// <summary>
        /// Returns a fresh PropertyMetadata; an empty input yields one with no entries, since the
        /// loop body never runs.
        /// </summary>
        public PropertyMetadata CalculateSpacecrafts(IEnumerable<Spacecraft> spacecrafts)
        {
            PropertyMetadata result = new PropertyMetadata();

            var types = spacecrafts.GroupBy(p => p.Type);

            foreach (var structures in types)
            {
                // New values are made per group so one spacecraft type's statistics never mix with
                // another's. For example, two craft of type A and one of type B give entry "A" two
                // Update calls per property and entry "B" one.
                var health = new PropertyMetadataValue { Name = "Health", Extractor = s => ((Spacecraft) s).Health };
                var ram = new PropertyMetadataValue { Name = "Ram", Extractor = s => ((Spacecraft)s).Ram };
                var speed = new PropertyMetadataValue { Name = "Speed", Extractor = s => ((Spacecraft)s).Speed };
                var slots = new PropertyMetadataValue {Name = "Slots", Extractor = s => ((Spacecraft)s).Slots.Count};

                foreach (Spacecraft structure in structures)
                {
                    health.Update(structure.Health);
                    ram.Update(structure.Ram);
                    speed.Update(structure.Speed);
                    // A craft with a null Slots list adds nothing to Slots. For example, three
                    // craft with one null list give Health three updates but Slots only two.
                    if (structure.Slots != null)
                    {
                        slots.Update(structure.Slots.Count);
                    }
                }

                // The four values are handed to Add in the order Ram, Health, Speed, Slots.
                result.Add(structures.Key.ToString(), ram, health, speed, slots);
            }

            return result;
        }

        /// <summary>
        /// Records Ram, projectile Damage and projectile Width for each laser. A weapon whose
        /// Projectile is null throws NullReferenceException here.
        /// </summary>
        private IEnumerable<PropertyMetadataValue> HandleLasers(IEnumerable<Weapon> weapons)
        {
            var fireRate = new PropertyMetadataValue { Name = "Ram", Extractor = w => ((Weapon)w).Ram };
            var damage = new PropertyMetadataValue { Name = "Damage", Extractor = w => ((Weapon)w).Projectile.Damage };
            var width = new PropertyMetadataValue { Name = "Width", Extractor = w => ((Weapon)w).Projectile.Width };

            return UpdatePropsGeneric(weapons,
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Ram, fireRate),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Damage, damage),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Width, width)
            );
        }

        /// <summary>
        /// Reads only ProjectilesCount and Ram, so these weapons are never asked for a Projectile.
        /// </summary>
        private IEnumerable<PropertyMetadataValue> HandleSpawnerGrenade(IGrouping<WeaponType, Weapon> weapons)
        {
            var projectilesCount = new PropertyMetadataValue { Name = "ProjectilesCount" };
            var ram = new PropertyMetadataValue { Name = "Ram" };

            return UpdatePropsGeneric(weapons,
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.ProjectilesCount, projectilesCount),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Ram, ram)
            );
        }

        private IEnumerable<PropertyMetadataValue> HandleMissiles(IGrouping<WeaponType, Weapon> weapons)
        {
            var fireRate = new PropertyMetadataValue { Name = "FireRate", Extractor = w => ((Weapon)w).FireRate };
            var ram = new PropertyMetadataValue { Name = "Ram", Extractor = w => ((Weapon)w).Ram };
            var damage = new PropertyMetadataValue { Name = "Damage", Extractor = w => ((Weapon)w).Projectile.Damage };
            var speed = new PropertyMetadataValue { Name = "Speed", Extractor = w => ((Weapon)w).Projectile.Speed };
            var maxTorque = new PropertyMetadataValue { Name = "MaxTorque", Extractor = w => ((Weapon)w).Projectile.MaxTorque };
            var lifetime = new PropertyMetadataValue { Name = "Lifetime", Extractor = w => ((Weapon)w).Projectile.Lifetime };
            var range = new PropertyMetadataValue { Name = "Range", Extractor = w => -1 };
            var angle = new PropertyMetadataValue { Name = "Angle", Extractor = w => -1 };

            // Only these four pairs reach UpdatePropsGeneric. The missile entry therefore holds
            // exactly Ram, FireRate, Damage and Speed, in that order.
            var iterators = new List<IoTuple<Func<Weapon, float>, PropertyMetadataValue>>
            {
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Ram, ram),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.FireRate, fireRate),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Damage, damage),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Speed, speed)
            };

            return UpdatePropsGeneric(weapons, iterators.ToArray());
        }

        /// <summary>
        /// Records Ram, FireRate, projectile Damage and projectile Lifetime for each grenade.
        /// </summary>
        private IEnumerable<PropertyMetadataValue> HandleGrenades(IGrouping<WeaponType, Weapon> weapons)
        {
            var fireRate = new PropertyMetadataValue { Name = "FireRate", Extractor = w => ((Weapon)w).FireRate };
            var ram = new PropertyMetadataValue { Name = "Ram", Extractor = w => ((Weapon)w).Ram };
            var damage = new PropertyMetadataValue { Name = "Damage", Extractor = w => ((Weapon)w).Projectile.Damage };
            var lifetime = new PropertyMetadataValue { Name = "Lifetime", Extractor = w => ((Weapon)w).Projectile.Lifetime };

            return UpdatePropsGeneric(weapons,
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Ram, ram),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.FireRate, fireRate),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Damage, damage),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Lifetime, lifetime)
            );
        }

        /// <summary>
        /// Records Ram, FireRate, projectile Damage and ProjectilesCount for each cannon; the count
        /// is widened to float by the getter.
        /// </summary>
        private IEnumerable<PropertyMetadataValue> HandleCannons(IGrouping<WeaponType, Weapon> weapons)
        {
            var fireRate = new PropertyMetadataValue { Name = "FireRate", Extractor = w => ((Weapon)w).FireRate };
            var ram = new PropertyMetadataValue { Name = "Ram", Extractor = w => ((Weapon)w).Ram };
            var damage = new PropertyMetadataValue { Name = "Damage", Extractor = w => ((Weapon)w).Projectile.Damage };
            var projectilesCount = new PropertyMetadataValue { Name = "ProjectilesCount", Extractor = w => ((Weapon)w).ProjectilesCount };

            return UpdatePropsGeneric(weapons,
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Ram, ram),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.FireRate, fireRate),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.Projectile.Damage, damage),
                new IoTuple<Func<Weapon, float>, PropertyMetadataValue>(w => w.ProjectilesCount, projectilesCount)
            );
        }

        /// <summary>
        /// Walks the items once, and for each item calls Update on every paired value with that
        /// item's getter result. For example, two weapons and four pairs make eight Update calls.
        /// </summary>
        private IEnumerable<PropertyMetadataValue> UpdatePropsGeneric<T>(
            IEnumerable<T> collection,
            params IoTuple<Func<T, float>, PropertyMetadataValue>[] props)
        {
            // The updates run eagerly inside this loop, not when the caller enumerates the result.
            foreach (var weapon in collection)
            {
                foreach (var props1 in props)
                {
                    props1.Item2.Update(props1.Item1(weapon));
                }
            }

            // Select only projects the already-updated values, in the order the pairs were passed.
            // Enumerating the result more than once does not repeat any Update call.
            return props.Select(p => p.Item2);
        }

        public void Save()
        {
        }
    }
}
