using System.Linq;
using Assembly_CSharp.Tests.Menus;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.Scenes.StellarNet.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.StellarNet
{
    public class StellarNetTests
    {
        private static Text Label(Transform parent, string name)
        {
            return SceneParts.Child(parent, name).AddComponent<Text>();
        }

        private static StellarNetBossBadge Badge(GameObject row, string type)
        {
            // Each badge is a child named by its type, with Count text and Image children.
            // BadgeType uses the same string as the sprite path registered below.
            var badge = StandInResources.CreatePrefabChild(row, type).AddComponent<StellarNetBossBadge>();
            badge.BadgeType = type;
            badge.Count = StandInResources.CreatePrefabChild(badge.gameObject, "Count").AddComponent<Text>();
            badge.Badge = StandInResources.CreatePrefabChild(badge.gameObject, "Image").AddComponent<Image>();
            return badge;
        }

        /// <summary>
        /// The boss row prefab the boss page instantiates, and the badge sprites of one boss.
        /// </summary>
        private static void AddBossRowPrefab(string bossId)
        {
            // The row gets a title, fights, wins, background and three badges, and is registered
            // under the resource path "Ui/StellarNet/SNBoss".
            var row = StandInResources.CreatePrefab("SNBoss");
            row.AddComponent<RectTransform>();
            var item = row.AddComponent<StellarNetBossItem>();
            item.Title = StandInResources.CreatePrefabChild(row, "Title").AddComponent<Text>();
            item.Fights = StandInResources.CreatePrefabChild(row, "Fights").AddComponent<Text>();
            item.Wins = StandInResources.CreatePrefabChild(row, "Wins").AddComponent<Text>();
            item.Background = StandInResources.CreatePrefabChild(row, "Background");
            item.BronzeBadge = Badge(row, "bronze");
            item.SilverBadge = Badge(row, "silver");
            item.GoldBadge = Badge(row, "gold");
            StandInResources.Register("Ui/StellarNet/SNBoss", row);
            foreach (var type in new[] { "bronze", "silver", "gold" })
            {
                // One sprite is registered per badge type at Sprites/UI/Badges/<bossId>/<type>.
                StandInResources.Register("Sprites/UI/Badges/" + bossId + "/" + type, StandInResources.CreateSprite(type, new Vector2(1, 1)));
            }
        }

        private static PropertyValueBarView Bar(Transform page)
        {
            // The value child gets Text and a NumberAnimator; Fill is the bar's fill object.
            var bar = SceneParts.Child(page, "Completed").AddComponent<PropertyValueBarView>();
            bar.PropValue = SceneParts.Child(bar.transform, "Value");
            bar.PropValue.AddComponent<Text>();
            bar.PropValue.AddComponent<Assets.Scripts.Scenes.Components.Ui.NumberAnimator>();
            bar.BarValue = SceneParts.Child(bar.transform, "Fill");
            return bar;
        }

        [Fact]
        public void StellarNetShowsTheSavedRecordInTabsAndClosesOnCancel()
        {
            GameBoot.Start();
            // A record made in play: two levels with two ships, a death, two kills, and one boss beaten seven
            // times with one ship and three times with the other.
            var spacecrafts = GameBoot.Get<SpacecraftController>();
            var boss = GameBoot.Get<StellarNetController>().GetBosses().First();
            var bossShip = new Spacecraft { Name = boss.Name, DisplayName = boss.DisplayName, Type = SpacecraftType.Boss };
            var ships = spacecrafts.GetUnlockedSpacecrafts().ToList();
            var regular = new LevelDetails { LevelType = LevelType.Regular };
            // Run 0 uses the first ship, kills the boss 7 times and is cleared. Run 1 uses the
            // second ship, kills it 3 times and is not cleared.
            for (var run = 0; run < 2; run++)
            {
                Log.Instance.LevelStart(regular);
                Log.Instance.PlayerSpawn(ships[run]);
                Log.Instance.SpacecraftSpawn(bossShip);
                for (var kill = 0; kill < (run == 0 ? 7 : 3); kill++)
                {
                    Log.Instance.SpacecraftDestroyed(bossShip);
                }
                // One minion per run gives the kills label its expected value of 2; the ten boss
                // kills do not add to that label.
                Log.Instance.SpacecraftDestroyed(spacecrafts.GetNewSpacecraft("TickMinion"));
                regular.Completed = run == 0;
                Log.Instance.LevelEnd(regular);
            }
            // The single death is reported after both runs, which is why the deaths label shows 1.
            Log.Instance.PlayerDied(ships[1], 0);
            GameBoot.Get<MetricsController>().Save();

            // Saving and then restarting from SaveFolder makes the scene show the saved record,
            // not the one in memory.
            GameBoot.Start(GameBoot.SaveFolder);
            SceneParts.AddInput();
            AddBossRowPrefab(boss.Name);
            var menu = MainMenuTests.OpenMainMenu();
            MainMenuTests.Press(menu.StellarNetButton);
            Assert.Contains("StellarNet", StandInScenes.LoadedScenes);

            // The overview type is looked up by name, and its label fields are set by reflection
            // with GetField.
            var overviewType = typeof(StellarNetItem).Assembly.GetType("Assets.Scripts.Scenes.StellarNet.Views.OverviewListItemTemplate");
            Text deaths = null, kills = null;
            BossListItemTemplate bosses = null;
            var hub = SceneParts.AddView<StellarNetItemList>((v, t) =>
            {
                v.RefGo = SceneParts.Child(t, "Page");
                v.Headers = SceneParts.Child(t, "Headers");
                v.Headers.AddComponent<HeaderController>();
                v.Lists = SceneParts.Child(t, "Lists");
                foreach (var name in new[] { "Overview", "Bosses" })
                {
                    var header = SceneParts.Child(v.Headers.transform, name).AddComponent<HeaderTemplate>();
                    header.Active = SceneParts.Child(header.transform, "On").AddComponent<Image>();
                    header.Inactive = SceneParts.Child(header.transform, "Off").AddComponent<Image>();
                }
                var overviewPage = SceneParts.Child(v.Lists.transform, "Overview");
                var overview = overviewPage.AddComponent(overviewType);
                overviewType.GetField("Runs").SetValue(overview, Label(overviewPage.transform, "Runs"));
                overviewType.GetField("RunsCompleted").SetValue(overview, Label(overviewPage.transform, "RunsCompleted"));
                overviewType.GetField("Deaths").SetValue(overview, deaths = Label(overviewPage.transform, "Deaths"));
                overviewType.GetField("TimeInGame").SetValue(overview, Label(overviewPage.transform, "Time"));
                overviewType.GetField("Kills").SetValue(overview, kills = Label(overviewPage.transform, "Kills"));
                ((StellarNetItem)overview).CompletedPercentage = Bar(overviewPage.transform);
                var bossPage = SceneParts.Child(v.Lists.transform, "Bosses");
                bosses = bossPage.AddComponent<BossListItemTemplate>();
                bosses.CompletedPercentage = Bar(bossPage.transform);
                bosses.ListParent = SceneParts.Child(bossPage.transform, "Rows");
                bosses.ReferenceObj = SceneParts.Child(bossPage.transform, "Row");
                bosses.Fights = Label(bossPage.transform, "Fights");
                bosses.Wins = Label(bossPage.transform, "Wins");
            });
            // Three frames are run before any label or header is read.
            Engine.RunFrames(3);

            Assert.Equal("1", deaths.text);
            Assert.Equal("2", kills.text);
            Assert.True(hub.Headers.transform.GetChild(0).GetComponent<HeaderTemplate>().Active.enabled);
            // Left on the first tab goes nowhere; Right opens the bosses.
            SceneParts.Press(KeyCode.LeftArrow);
            Assert.True(hub.Headers.transform.GetChild(0).GetComponent<HeaderTemplate>().Active.enabled);
            SceneParts.Press(KeyCode.RightArrow);
            Assert.True(bosses.IsSelected);
            Assert.False(hub.Headers.transform.GetChild(0).GetComponent<HeaderTemplate>().Active.enabled);
            Assert.True(hub.Headers.transform.GetChild(1).GetComponent<HeaderTemplate>().Active.enabled);

            var playable = spacecrafts.GetPlayableSpacecrafts().Count;
            var row = bosses.ListParent.GetComponentsInChildren<StellarNetBossItem>().First();
            Assert.Equal(boss.DisplayName, row.Title.text);
            // Wins are 7 + 3 = 10, and Fights are the 2 levels in which the boss was spawned.
            Assert.Equal("10", row.Wins.text);
            Assert.Equal("2", row.Fights.text);
            // With 7 and 3 kills, both ships count for bronze and silver, and only the 7-kill ship
            // counts for gold.
            Assert.Equal("2 / " + playable, row.BronzeBadge.Count.text);
            Assert.Equal("2 / " + playable, row.SilverBadge.Count.text);
            Assert.Equal("1 / " + playable, row.GoldBadge.Count.text);
            Assert.True(row.GoldBadge.Badge.enabled);
            // Kills above five with one ship count five: 5 + 3 of the 5 per ship and boss.
            var bossCount = GameBoot.Get<StellarNetController>().GetBosses().Count;
            // Kills per ship count up to five, so 5 + 3 = 8. For example, 3 bosses and 4 playable
            // ships give 8 / (3 × 4 × 5) = 0.1333, checked to four decimal places.
            Assert.Equal(8f / (bossCount * playable * 5), GameBoot.Get<StellarNetProgressViewModel>().Bosses, 4);

            // Escape unloads the scene, and the current context goes back to the main menu's
            // context.
            SceneParts.Press(KeyCode.Escape);
            Assert.DoesNotContain("StellarNet", StandInScenes.LoadedScenes);
            Assert.Same(ContextManager.Instance.CurrentContext, menu.Context);
            Assert.Empty(GameBoot.Errors);
        }

        [Fact]
        public void MissionAndAchievementPagesListOnlyWhatWasDoneButCountEverything()
        {
            GameBoot.Start();
            var missions = GameBoot.Get<MissionController>().MissionCollection;
            // Offered twice, completed three times over two missions; a third only offered.
            Log.Instance.ReportMissions(false, missions[0], missions[1], missions[2]);
            Log.Instance.ReportMissions(true, missions[0], missions[1]);
            Log.Instance.ReportMissions(true, missions[0]);
            // The span is 2 days, 5 hours and 7 minutes, which the overview shows as 53 hours and
            // 7 minutes.
            GameBoot.Get<MetricsController>().Metrics.GameMetrics.TimeInGame = new System.TimeSpan(2, 5, 7, 0);
            GameBoot.Load("StellarNet");

            var missionPage = GameBoot.Get<StellarNetMissionViewModel>();
            missionPage.InitializeMissions();
            Assert.Equal(new[] { missions[0], missions[1] }.OrderBy(m => m.Id), missionPage.Missions.Select(m => m.Mission).OrderBy(m => m.Id));
            Assert.Equal(2, missionPage.CompletedMissions);
            Assert.Equal(3, missionPage.TotalCompleteMissions);
            Assert.Equal(missions.Count, missionPage.TotalMissions);
            Assert.Equal(2, missionPage.Missions.Single(m => m.Mission == missions[0]).Completes);

            var achievements = GameBoot.Get<StellarNetAchievementViewModel>();
            achievements.InitializeAchievements();
            // The page lists only achievements that are unlocked or completed, yet the total
            // covers every achievement.
            Assert.Empty(achievements.Achievements.Where(a => !a.IsUnlocked && !a.IsCompleted));
            Assert.Equal(GameBoot.Get<AchievementController>().Achievements.Count, achievements.TotalAchievements);
            Assert.Equal(achievements.Achievements.Count, achievements.UnlockedAchievements + achievements.CompletedAchievements);

            var overview = GameBoot.Get<StellarNetOverviewViewModel>();
            overview.InitializeOverview();
            // Days count as hours: 2 days 5 hours is 53 hours.
            Assert.Equal(string.Format(Assets.Scripts.System.Resources.StellarNetResources.FlightTimeDisplayFormat, 53, 7), overview.TimeInGame);

            var progress = GameBoot.Get<StellarNetProgressViewModel>();
            // The feature, boss and spacecraft view models are initialized before
            // CalculateProgress combines their figures.
            GameBoot.Get<StellarNetFeatureViewModel>().RefreshFeatures();
            GameBoot.Get<StellarNetBossViewModel>().InitializeBossData();
            GameBoot.Get<StellarNetSpacecraftsViewModel>().InitializeSpacecraftsInfo();
            progress.CalculateProgress();
            // Mission progress counts distinct completed missions: with 20 missions, 2 / 20 = 0.1.
            Assert.Equal(2f / missions.Count, progress.Missions, 4);
            // No boss was killed in this test, so boss progress is 0.
            Assert.Equal(0f, progress.Bosses);
            Assert.InRange(progress.Overall, 0f, 1f);
        }
    }
}
