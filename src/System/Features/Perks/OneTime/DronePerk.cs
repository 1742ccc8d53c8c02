/*
 * Adds one drone per active copy to the spacecraft's DroneModule, each taken from Cloner.Clone of
 * the template passed to the constructor. When a weapon type is given, each drone gets a new
 * Loadout built from GetWeapon, which subclasses may override to supply other weapons. Each
 * iteration adds one entry to ModelList and one to DroneFiringConfigurationList, so their entries
 * line up by index.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Drone;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class DronePerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        protected readonly Spacecraft Drone;
        private readonly WeaponType? _weaponType;
        private readonly DroneFiringConfiguration _droneFiringConfiguration;
        protected DroneModule DroneModule;

        protected DronePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, Spacecraft drone, WeaponType? weaponType = null, DroneFiringConfiguration droneFiringConfiguration = null)
            : base(perkAvailabilityConfiguration)
        {
            Drone = drone;
            _weaponType = weaponType;
            // Without a firing configuration, the default uses TimeFiring 1 and TimeIdle 2. This
            // single instance is added for every drone, so all drones share it.
            _droneFiringConfiguration = droneFiringConfiguration ?? new DroneFiringConfiguration { TimeFiring = 1, TimeIdle = 2 };
        }

        [Inject]
        public WeaponController WeaponController { get; set; }

        public override void Activate()
        {
            DroneModule = Config.GameObject.GetOrAddComponent<DroneModule>();
            for (var i = 0; i < ActiveCount; i++)
            {
                var clonedDrone = Cloner.Clone(Drone);
                DroneModule.ModelList.Add(clonedDrone);
                // GetWeapon reads _weaponType.Value, so it is called only behind this null check.
                if (_weaponType != null)
                {
                    var weapons = GetWeapon();
                    var loadout = new Loadout(weapons);
                    clonedDrone.Loadout = loadout;
                }
                DroneModule.DroneFiringConfigurationList.Add(_droneFiringConfiguration);
            }
        }

        protected virtual IEnumerable<Weapon> GetWeapon()
        {
            return new List<Weapon>
            {
                WeaponController.GetReadyToFireWeapon(_weaponType.Value, Config.Spacecraft.Ram),
            };
        }
    }
}
