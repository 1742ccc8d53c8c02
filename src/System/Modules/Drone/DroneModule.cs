/*
 * Spawns the drones that orbit a ship, using the model list inherited from SpawningModuleBase.
 * Start splits the models into normal and copycat drones and then calls Spawn. Spawn spaces each
 * group evenly around the ship and spawns every model Multiplier times. Each drone is a clone of
 * its model, with per-type damage and fire-rate changes, and the projectile count and radial
 * factor passed to SpawnController come from the public tuning fields. Each resulting view is
 * appended to ViewList.
 */
using System.Linq;
using System.Collections.Generic;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Drone
{
    public class DroneModule : SpawningModuleBase<Spacecraft>
    {
        /// <summary>
        /// Radial factor given to every drone type except flamethrower and vomit drones, which
        /// always get 0.
        /// </summary>
        public int ProjectileRadialFactor = 0;
        /// <summary>
        /// Count handed to PerkHelpers.IncreaseDroneDamage, and only for flamethrower and vomit
        /// drones.
        /// </summary>
        public int DamageMultipliers = 0;

        public List<SpacecraftView> ViewList = new List<SpacecraftView>();

        [Inject]
        public SpawnController SpawnController { get; set; }

        public int ProjectileMultiplier = 1;
        public int NumberOfProjectiles = 1;
        public int HealingMultiplier = 1;

        /// <summary>
        /// Indexed by a model's position within its group, not by spawned drone, so it needs at
        /// least as many entries as the larger of the two groups.
        /// </summary>
        public List<DroneFiringConfiguration> DroneFiringConfigurationList = new List<DroneFiringConfiguration>();
        
        private List<Spacecraft> _normalDrones;
        private List<Spacecraft> _copycatDrones;

        protected override void Start()
        {
            base.Start();

            // Without models the two lists stay null and nothing spawns; Spawn relies on Start
            // having built them.
            if (ModelList.Count <= 0)
            {
                return;
            }

            _normalDrones = new List<Spacecraft>();
            _normalDrones.AddRange(ModelList.Where(s => s.Type != SpacecraftType.CopycatDrone));

            _copycatDrones = new List<Spacecraft>();
            _copycatDrones.AddRange(ModelList.Where(s => s.Type == SpacecraftType.CopycatDrone));

            Spawn();
        }

        #region Spawn
        public override void Spawn()
        {
            if (ModelList.Count <= 0)
            {
                return;
            }

            SpawnNormalDrones();
            SpawnCopycatDrones();
        }

        private void SpawnNormalDrones()
        {            
            // Example: 2 models with Multiplier 3 give 6 drones 60° apart, and floor(i / 3) maps i
            // = 0..5 to models 0,0,0,1,1,1, so copies of one model sit next to each other.
            float angle = 360f / (_normalDrones.Count * Multiplier);
            for (int i = 0; i < _normalDrones.Count * Multiplier; ++i)
            {
                var model = _normalDrones[Mathf.FloorToInt(i * 1.0f / Multiplier)];
                float angleIncrement = angle * i;       

                int radialFactor = GetRadialMultipliers(model.Type);
                int projectileMultiplier = GetProjectileMultipliers(model.Type);

                var drone = Cloner.Clone(model);
                ApplyDamageMultipliers(drone);
                ApplyFireRateMultipliers(drone);
                var dronView = SpawnController.SpawnDrone(drone, gameObject, angleIncrement, DroneFiringConfigurationList[Mathf.FloorToInt(i * 1.0f / Multiplier)], projectileMultiplier, radialFactor, HealingMultiplier);
                ViewList.Add(dronView);
            }
        }

        private void SpawnCopycatDrones()
        {
            // Copycats use the same spacing but start 90° further round. With no copycat models
            // the division yields infinity, but the loop then runs zero times.
            float angle = 360f / (_copycatDrones.Count * Multiplier);
            for (int i = 0; i < _copycatDrones.Count * Multiplier; ++i)
            {
                var model = _copycatDrones[Mathf.FloorToInt(i * 1.0f / Multiplier)];
                var drone = Cloner.Clone(model);

                float angleIncrement = angle * i + 90f;

                int radialFactor = GetRadialMultipliers(model.Type);
                int projectileMultiplier = GetProjectileMultipliers(model.Type);

                ArsenalHelpers.CopyFrom(drone.Arsenal, model.Arsenal);
                ApplyDamageMultipliers(drone);
                ApplyFireRateMultipliers(drone);

                // Copycat clones are also scaled and get a slower fire rate through
                // ApplyFireRateMultipliers, and SpawnDrone receives an extra 2.0f argument for
                // them.
                PerkHelpers.IncreaseSpacecraftScale(drone, 0.5f);
                var dronView = SpawnController.SpawnDrone(drone, gameObject, angleIncrement, DroneFiringConfigurationList[Mathf.FloorToInt(i * 1.0f / Multiplier)], projectileMultiplier, radialFactor, HealingMultiplier, 2.0f);
                ViewList.Add(dronView);
            }
        }       
        #endregion

        #region Multipliers
        private void ApplyFireRateMultipliers(Spacecraft spacecraft)
        {
            switch(spacecraft.Type)
            {
                case SpacecraftType.CopycatDrone:
                    PerkHelpers.DecreaseFirerate(spacecraft, 0.66f);
                    break;
            }
        }

        private void ApplyDamageMultipliers(Spacecraft spacecraft)
        {
            switch (spacecraft.Type)
            {
                case SpacecraftType.FlamethrowerDrone:
                case SpacecraftType.VomitDrone:
                    PerkHelpers.IncreaseDroneDamage(spacecraft, 0.75f, DamageMultipliers);
                    break;
            }
        }

        private int GetRadialMultipliers(SpacecraftType type)
        {
            switch (type)
            {
                case SpacecraftType.FlamethrowerDrone:
                case SpacecraftType.VomitDrone:
                    return 0;

                default:
                    return ProjectileRadialFactor;
            }
        }

        /// <summary>
        /// Example: ProjectileMultiplier 2 and NumberOfProjectiles 3 give 6 for most drones but 3
        /// for flamethrower and vomit drones.
        /// </summary>
        private int GetProjectileMultipliers(SpacecraftType type)
        {
            switch (type)
            {
                case SpacecraftType.FlamethrowerDrone:
                case SpacecraftType.VomitDrone:
                    return NumberOfProjectiles;

                default:
                    return ProjectileMultiplier * NumberOfProjectiles;
            }
        }
        #endregion
    }
}
