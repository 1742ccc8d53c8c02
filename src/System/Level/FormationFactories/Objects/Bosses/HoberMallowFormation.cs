/*
 * Builds the HoberMallow boss as one spacecraft and wraps it in a SpawnAllAtOnceFormationSpawner.
 * Create forwards this factory and the level number to BossFormationHelpers.GenerateBossData. The
 * five Generate methods differ only in the BossDifficulty given to HoberMallowBossData.
 * GenerateBoss fills every loadout on that data object with new weapons from the injected
 * WeaponController, then returns the data's own spacecraft linked back to the data.
 * WeaponController must be injected before any Generate method runs, since GenerateBoss calls it
 * fifteen times.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationFactories.Objects.Bosses;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    public class HoberMallowFormation : IBossFormationFactory
    {
        /// <summary>
        /// Set by injection. Until then it is null, and any Generate method would throw a
        /// NullReferenceException inside GenerateBoss.
        /// </summary>
        [Inject]
        public WeaponController WeaponController { get; set; }

        public string BossName => "HoberMallow";

        public string BossId => "HoberMallow";

        public int MinLevel => 2;

        public HoberMallowFormation()
        {
        }

        /// <summary>
        /// Only options.Level is passed on; no other field of options is read here.
        /// </summary>
        public IFormationSpawner Create(LevelGenerationOptions options)
        {
            return BossFormationHelpers.GenerateBossData(this, options.Level);
        }

        /// <summary>
        /// Options and config are not read, so the boss depends only on the difficulty. The spawner
        /// always gets 0 as its first argument and a one-element array.
        /// </summary>
        public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecraft = GenerateBoss(new HoberMallowBossData(BossDifficulty.VeryEasy));

            return new SpawnAllAtOnceFormationSpawner(0, spacecraft);
        }

        public IFormationSpawner GenerateEasy(LevelGenerationOptions option, FormationAutoConfigOptions config)
        {
            var spacecraft = GenerateBoss(new HoberMallowBossData(BossDifficulty.Easy));

            return new SpawnAllAtOnceFormationSpawner(0, spacecraft);
        }

        public IFormationSpawner GenerateMedium(LevelGenerationOptions option, FormationAutoConfigOptions config)
        {
            var spacecraft = GenerateBoss(new HoberMallowBossData(BossDifficulty.Medium));

            return new SpawnAllAtOnceFormationSpawner(0, spacecraft);
        }

        public IFormationSpawner GenerateHard(LevelGenerationOptions option, FormationAutoConfigOptions config)
        {
            var spacecraft = GenerateBoss(new HoberMallowBossData(BossDifficulty.Hard));

            return new SpawnAllAtOnceFormationSpawner(0, spacecraft);
        }

        public IFormationSpawner GenerateVeryHard(LevelGenerationOptions option, FormationAutoConfigOptions config)
        {
            var spacecraft = GenerateBoss(new HoberMallowBossData(BossDifficulty.VeryHard));

            return new SpawnAllAtOnceFormationSpawner(0, spacecraft);
        }

        /// <summary>
        /// Mutates the given data: each of the fifteen loadout properties is replaced with a new
        /// Loadout, so a second call on the same data object replaces the first set of weapons.
        /// </summary>
        private Spacecraft[] GenerateBoss(HoberMallowBossData bossData)
        {
            var bosses = new Spacecraft[1];

            // Each main loadout pairs a fresh weapon, looked up by that side's weapon field, with
            // that side's slot count; an empty slot list passes 0.
            bossData.LeftLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftLoadoutWeapon), bossData.LeftSlots.Count);
            bossData.CenterLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.CenterLoadoutWeapon), bossData.CenterSlots.Count);
            bossData.RightLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightLoadoutWeapon), bossData.RightSlots.Count);

            // All six left spawner loadouts take LeftSpawnerSlots.Count as their size, so each is
            // sized for the whole left spawner slot list.
            bossData.LeftRadialCloseSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftRadialCloseSpawnerLoadoutWeapon), bossData.LeftSpawnerSlots.Count);
            bossData.LeftRadialMiddleSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftRadialMiddleSpawnerLoadoutWeapon), bossData.LeftSpawnerSlots.Count);
            bossData.LeftRadialFarSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftRadialFarSpawnerLoadoutWeapon), bossData.LeftSpawnerSlots.Count);
            bossData.LeftHorizontalTopSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftHorizontalTopSpawnerLoadoutWeapon), bossData.LeftSpawnerSlots.Count);
            bossData.LeftHorizontalMiddleSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftHorizontalMiddleSpawnerLoadoutWeapon), bossData.LeftSpawnerSlots.Count);
            bossData.LeftHorizontalBottomSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.LeftHorizontalBottomSpawnerLoadoutWeapon), bossData.LeftSpawnerSlots.Count);

            // Same scheme as the left side, using RightSpawnerSlots.Count for all six.
            bossData.RightRadialCloseSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightRadialCloseSpawnerLoadoutWeapon), bossData.RightSpawnerSlots.Count);
            bossData.RightRadialMiddleSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightRadialMiddleSpawnerLoadoutWeapon), bossData.RightSpawnerSlots.Count);
            bossData.RightRadialFarSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightRadialFarSpawnerLoadoutWeapon), bossData.RightSpawnerSlots.Count);
            bossData.RightHorizontalTopSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightHorizontalTopSpawnerLoadoutWeapon), bossData.RightSpawnerSlots.Count);
            bossData.RightHorizontalMiddleSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightHorizontalMiddleSpawnerLoadoutWeapon), bossData.RightSpawnerSlots.Count);
            bossData.RightHorizontalBottomSpawnerLoadout = new Loadout(WeaponController.GetNewWeapon(bossData.RightHorizontalBottomSpawnerLoadoutWeapon), bossData.RightSpawnerSlots.Count);

            // The returned spacecraft is the instance held by bossData, not one made here.
            // BossData points it back at the data that carries the loadouts just assigned.
            bosses[0] = bossData.Spacecraft;
            bosses[0].BossData = bossData;

            return bosses;
        }
    }
}
