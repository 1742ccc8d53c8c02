/*
 * Checks that the booted catalogues can build every spacecraft and weapon name the code asks for,
 * and that strings resolve in every supported language, with the chosen language kept across a
 * restart. Names come from literal lists, enums, drone constants, carrier and turret
 * configurations, subweapon names and the public string fields of every concrete boss data type.
 * Each name goes to the factory, which must not return null. The language test gathers its keys by
 * reflection and from ids, switches through every language, then saves with German, overwrites the
 * primary save file and restarts from the same folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.Scenes.Levels.Models.Bosses;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Resources;
using Xunit;

namespace Assembly_CSharp.Tests.Boot
{
    public class BootTests
    {
        // Names the code asks for as literals (jobs.md §3.3); the rest are read from the code's own enums,
        // constants and boss data below.
        private static readonly string[] LiteralSpacecrafts =
        {
            "TickMinion", "LittleBoy", "Bomber1", "BulletMinion", "SpaceSquid", "KamikazeDrill", "ExplodingKamikazeCarrier",
            "HiveSimple", "HiveLarva"
        };

        /// <summary>
        /// Weapon names requested as literals, the counterpart of the spacecraft list above.
        /// </summary>
        private static readonly string[] LiteralWeapons =
        {
            "SquidGoo", "Lightning Ball", "GridCluster", "FollowBall", "BallyBall", "Zoid", "Philosopher Stone",
            "Philosopher Stone Shotgun", "Grenade S", "W.A.S.P."
        };

        [Fact]
        public void SplashSceneLoadsEveryCatalogueNameTheCodeAsksFor()
        {
            GameBoot.Start();
            // The Player's clips and message box leave the boot nothing to complain about.
            Assert.Empty(GameBoot.Errors);

            var weapons = GameBoot.Get<WeaponController>();
            var spacecrafts = GameBoot.Get<SpacecraftController>();
            var metadata = GameBoot.Get<MetadataController>();

            // NoneTurret is left out; DroneTypes contributes the values of its static string
            // fields, not the field names.
            var spacecraftNames = LiteralSpacecrafts
                .Concat(Enum.GetNames(typeof(TurretName)).Where(n => n != TurretName.NoneTurret.ToString()))
                .Concat(typeof(DroneTypes).GetFields().Select(f => (string)f.GetValue(null)))
                .Concat(spacecrafts.GetAllSpacecrafts().Where(s => s.EnemyConfiguration.Carrier?.SpacecraftTypes != null)
                    .SelectMany(s => s.EnemyConfiguration.Carrier.SpacecraftTypes));
            // Each concrete BossData subtype is created with Medium difficulty if it has a
            // constructor taking BossDifficulty, otherwise without arguments, so its string fields
            // hold the weapon names it asks for.
            var bossData = typeof(BossData).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(BossData)) && !t.IsAbstract)
                .Select(t => t.GetConstructor(new[] { typeof(BossDifficulty) }) != null
                    ? Activator.CreateInstance(t, BossDifficulty.Medium)
                    : Activator.CreateInstance(t));
            var weaponNames = LiteralWeapons
                .Concat(Enum.GetNames(typeof(GilgameshWeapons)))
                .Concat(Enum.GetNames(typeof(PerkWeapons)))
                .Concat(bossData.SelectMany(d => d.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(d))))
                .Concat(spacecrafts.GetAllSpacecrafts().Where(s => s.EnemyConfiguration.Turret?.TurretWeapons != null)
                    .SelectMany(s => s.EnemyConfiguration.Turret.TurretWeapons).Select(w => w.WeaponName).Where(n => n != null))
                .Concat(weapons.GetAllWeapons().Select(w => w.Projectile?.SubweaponName).Where(n => n != null));

            // Comparing against an empty array makes a failure list every name that cannot be
            // built; Distinct lists each name only once.
            Assert.Equal(new string[0], spacecraftNames.Distinct().Where(n => spacecrafts.GetNewSpacecraft(n) == null));
            Assert.Equal(new string[0], weaponNames.Distinct().Where(n => weapons.GetNewWeapon(n) == null));
            Assert.Contains(weapons.GetAllWeapons(), w => w.Type == WeaponType.Missile && w.SubType == WeaponSubType.Homing);
            Assert.True(weapons.GetAllSelectableWeapons().Count() >= 50);

            var playable = spacecrafts.GetPlayableSpacecrafts();
            // Every playable ship's name must be a SpacecraftName member; the name doubles as the
            // failure message.
            Assert.All(playable, s => Assert.True(Enum.IsDefined(typeof(SpacecraftName), s.Name), s.Name));
            Assert.True(playable.Select(s => s.Ram).Distinct().Count() >= 2);
            // A fresh boot has exactly two unlocked ships.
            Assert.Equal(2, spacecrafts.GetUnlockedSpacecrafts().Count);
            // Any ship outside the playable list must be flagged NotPlayable.
            Assert.All(spacecrafts.GetAllSpacecrafts().Except(playable), s => Assert.True(s.NotPlayable, s.Name));
            Assert.True(metadata.PlayerSpacecraftsMetadata != null && metadata.WeaponsMetadata != null);
        }

        [Fact]
        public void StringsFollowTheChosenLanguageAndTheChoiceSurvivesARestart()
        {
            GameBoot.Start();
            var language = GameBoot.Get<LanguageController>();
            // A fresh boot has no language chosen; after the restart below, the choice must be
            // remembered.
            Assert.False(language.IsLanguageConfigured);
            // The keys the code reads: the typed accessors' (each spelled as its property name) and the ones
            // it builds from ids and enum names.
            var keys = typeof(MenuStringResources).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(MenuStringResources).Namespace && t.IsAbstract && t.IsSealed)
                .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Where(p => p.PropertyType == typeof(string))
                .Select(p => p.Name)
                .Concat(GameBoot.Get<PerkController>().Perks.Select(p => p.Id)
                    .Concat(GameBoot.Get<ConsumableController>().Consumables.Select(c => c.Id))
                    .Concat(GameBoot.Get<MissionController>().MissionCollection.Select(m => m.Id))
                    .Concat(GameBoot.Get<AchievementController>().Achievements.Select(a => a.Id))
                    .SelectMany(id => new[] { id + "_Name", id + "_Description" }))
                .Concat(Enum.GetNames(typeof(CartridgeRarity)).Select(r => "Rarity_" + r))
                .Concat(Enum.GetNames(typeof(LevelType)))
                .ToList();
            // A floor that fails if reflection or the controllers yield far fewer keys.
            Assert.True(keys.Count > 800);
            try
            {
                // English is set first, so its keys are the fallback set for the other languages.
                language.SetLanguage(Languages.English);
                var defaults = ResourceManager.Instance.StringResources.GetAllValues().Select(kv => kv.Key).ToList();
                var start = MenuStringResources.GameStart;
                foreach (var lang in language.GetSupportedLanguages())
                {
                    language.SetLanguage(lang);
                    // A key the locale file lacks reads in English.
                    Assert.Equal(start, MenuStringResources.GameStart);
                    // The union with the English keys means a key is missing only when neither the
                    // locale nor English has it.
                    var found = ResourceManager.Instance.StringResources.GetAllValues().Select(kv => kv.Key).Union(defaults);
                    var missing = keys.Except(found).ToList();
                    Assert.True(missing.Count == 0, lang.Locale + " lacks " + string.Join(", ", missing));
                    // Each scenery's generated level name must contain no brace in this language.
                    var names = new LevelNameGenerator();
                    foreach (SceneryType scenery in Enum.GetValues(typeof(SceneryType)))
                    {
                        var level = new LevelDetails { SceneryType = scenery };
                        names.GenerateFor(level);
                        Assert.DoesNotContain("{", level.Name);
                    }
                }

                language.SetLanguage(Languages.German);
                // The save stores the chosen language in the options data that is checked after
                // the restart.
                GameBoot.Get<MetricsController>().Save();
                // A damaged primary copy: the plain copy is read instead.
                var primary = GameBoot.SaveFolder + "Itchiostellarnet.json";
                Assert.True(File.Exists(primary));
                // Text that is not JSON, so the primary copy cannot be parsed.
                File.WriteAllText(primary, "not a save");
                // Restarts from the same save folder, so the files written above are the ones
                // read.
                GameBoot.Start(GameBoot.SaveFolder);

                Assert.True(GameBoot.Get<LanguageController>().IsLanguageConfigured);
                Assert.Equal(Languages.German, ResourceManager.Instance.CurrentLanguage);
                // The language is stored by its code, de for German.
                Assert.Equal("de", GameBoot.Get<MetricsController>().Metrics.OptionsData.Language);
            }
            finally
            {
                // ResourceManager.Instance outlives the test, so English is restored even when an
                // assertion fails.
                ResourceManager.Instance.SetCurrentLanguage(Languages.English);
            }
        }
    }
}
