/*
 * Builds the Babushka boss at one of five difficulties. Each Generate call replaces the shared
 * boss data for its difficulty and runs GenerateBoss. That method creates the babushka
 * configurations, gives every babushka the weapon modules for its current stage, and sets the mock
 * spacecraft from all babushkas. It also binds each babushka's Health, so the boss total is
 * recounted on every change. When the total reaches zero or below, the wave controller is told the
 * boss spacecraft is destroyed. WeaponController and WaveControllerProxy come from injection and
 * must be set before generation and before any babushka's health changes.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    public class BabushkaFormation : IBossFormationFactory
    {
        /// <summary>
        /// Replaced on every Generate call and read again by the health callbacks whenever they
        /// fire, so those callbacks act on whatever data the latest Generate call stored.
        /// </summary>
        private BabushkaBossData _bossData;

        public BabushkaFormation()
        {
            // Created once per factory; every health binding made by GenerateBoss is registered on
            // this one binder.
            Binder = new DataBindingController();
        }

        public int MinLevel
        {
            // Fixed at 6 whatever the difficulty.
            get { return 6; }
        }

        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        protected DataBindingController Binder { get; private set; }
        public string BossName
        {
            get { return BabushkaBossData.BossName; }
        }

        public string BossId
        {
            // Returns the same value as BossName.
            get { return BabushkaBossData.BossName; }
        }
        
        /// <summary>
        /// The options and config arguments are unused; the five Generate methods differ only in
        /// the difficulty passed to BabushkaBossData.
        /// </summary>
        public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new BabushkaBossData(BossDifficulty.VeryEasy);
            return GenerateBoss();
        }

        public IFormationSpawner GenerateEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new BabushkaBossData(BossDifficulty.Easy);
            return GenerateBoss();
        }

        public IFormationSpawner GenerateMedium(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new BabushkaBossData(BossDifficulty.Medium);
            return GenerateBoss();
        }

        public IFormationSpawner GenerateHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new BabushkaBossData(BossDifficulty.Hard);
            return GenerateBoss();
        }

        public IFormationSpawner GenerateVeryHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            _bossData = new BabushkaBossData(BossDifficulty.VeryHard);
            return GenerateBoss();
        }

        public IFormationSpawner Create(LevelGenerationOptions options)
        {
            // Passes this factory and the level to BossFormationHelpers and returns whatever
            // spawner it produces.
            return BossFormationHelpers.GenerateBossData(this, options.Level);
        }

        private IFormationSpawner GenerateBoss()
        {
            // Runs before the steps below, which read AllBabushkas from the same data object.
            var babushkaConfigs = _bossData.GenerateBabushkas();

            // Babushkas are grouped by CurrentStage, so one in stage 2 gets only stage-2 modules.
            // A babushka whose stage lies outside 0 to NumberOfStages - 1 is skipped here.
            for (int i = 0; i < _bossData.NumberOfStages; i++)
            {
                SetWeaponsForStage(i, _bossData.AllBabushkas.Where(b => b.CurrentStage == i).ToList());
            }

            _bossData.SetMockSpacecraft(_bossData.AllBabushkas);

            foreach (var babushka in _bossData.AllBabushkas)
            {
                // A Health change on any babushka triggers a full recount of the total rather than
                // subtracting the change.
                Binder.Bind(babushka, "Health", s =>
                {
                    DecreaseTotalHealth();
                }, false);
            }
            return new BabushkaSpawner(babushkaConfigs, _bossData.Spacecraft, _bossData.AllBabushkas);
        }

        private void DecreaseTotalHealth()
        {
            // Negative health is clamped to zero per babushka so that overkill on one does not
            // drain the others: healths 30, -10 and 5 sum to 35, not 25.
            _bossData.Spacecraft.Health = _bossData.AllBabushkas.Sum(b => Mathf.Max(b.Health, 0));

            // Zero counts as destroyed, so the boss ends only when every babushka is at zero or
            // below.
            if (_bossData.Spacecraft.Health <= 0)
            {
                WaveControllerProxy.Proxy.SpacecraftDestroyed(_bossData.Spacecraft, true);
            }
        }

        private void SetWeaponsForStage(int stage, ICollection<Babushka> babushkas)
        {
            // One idle duration per stage, shared by every weapon module built in that stage.
            float idleDuration = _bossData.GetIdleDuration(stage);

            switch (stage)
            {
                case 0:
                    // Each babushka gets its own list from its own GetNewWeapon calls, so no
                    // module list is shared between babushkas.
                    foreach (Babushka babushka in babushkas)
                    {
                        babushka.WeaponModuleActiveStates = new List<BabushkaWeaponsModuleState>
                        {
                            new BabushkaSickleStage0WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage0Ranged), 1),
                                _bossData.Stage0RangedSlots,
                                idleDuration
                            ),

                            new BabushkaLaserStage0WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage0Laser), 1),
                                _bossData.Stage0LaserSlots,
                                idleDuration
                            )
                        };
                    }
                    break;
                case 1:
                    foreach (Babushka babushka in babushkas)
                    {
                        // Stage 1 gives its laser loadout a count of 2, unlike the single-count
                        // lasers of stages 0, 2 and 3.
                        babushka.WeaponModuleActiveStates = new List<BabushkaWeaponsModuleState>
                        {
                            new BabushkaLaserStage1WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage1Laser), 2),
                                _bossData.Stage1LaserSlots,
                                idleDuration
                            ),

                            new BabushkaSickleStage1WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage1Ranged), 1),
                                _bossData.Stage1RangedSlots,
                                idleDuration
                            )
                        };
                    }
                    break;
                case 2:
                    foreach (Babushka babushka in babushkas)
                    {
                        // Stage 2 is the only stage with three modules; its hammer count comes
                        // from Stage2BurstCount and its slots from GetBurstSlotsStage2.
                        babushka.WeaponModuleActiveStates = new List<BabushkaWeaponsModuleState>
                        {
                            new BabushkaHammerStage2WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage2Burst), _bossData.Stage2BurstCount),
                                _bossData.GetBurstSlotsStage2(),
                                idleDuration
                            ),

                            new BabushkaSickleStage2WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage2Ranged), 1),
                                _bossData.Stage2RangedSlots,
                                idleDuration
                            ),

                            new BabushkaLaserStage2WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage1Laser), 1),
                                _bossData.Stage2LaserSlots,
                                idleDuration
                            )
                        };
                    }
                    break;
                case 3:
                    foreach (Babushka babushka in babushkas)
                    {
                        babushka.WeaponModuleActiveStates = new List<BabushkaWeaponsModuleState>
                        {
                            new BabushkaLaserStage3WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage1Laser), 1),
                                _bossData.Stage3LaserSlots,
                                idleDuration
                            ),

                            new BabushkaHammerStage3WeaponsModuleState(
                                new Loadout(WeaponController.GetNewWeapon(_bossData.Stage3Burst), _bossData.Stage3BurstCount),
                                _bossData.GetBurstSlotsStage3(),
                                idleDuration
                            )
                        };
                    }
                    break;
                case 4:
                    foreach (Babushka babushka in babushkas)
                    {
                        // Stage 4 gets a single mock module with an empty loadout and empty slots.
                        babushka.WeaponModuleActiveStates = new List<BabushkaWeaponsModuleState>
                        {
                            new BabushkaMockWeaponsModuleState(new Loadout(), new Slots(), idleDuration)
                        };
                    }
                    break;
                // Stages above 4 fall through here and leave the babushkas' modules unchanged.
                default:
                    break;
            }
        }
    }
}
