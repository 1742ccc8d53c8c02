using System;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Integration.Gamejolt;
using Assets.Scripts.System.Integration.Steam;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones.Achievements;
using GameJolt.StandIn;
using Steamworks.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Slam
{
    public class ReporterTests : IDisposable
    {
        public ReporterTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            SteamAchievements.Reset();
            GameJoltHost.Reset();
        }

        [Fact]
        public void SteamReporterSetsNoAchievementAndShowsNoBoxWhileSteamIsNotInitialized()
        {
            GameBoot.Start();
            SteamAchievements.Register("Killed10EnemiesAchievement");

            GameBoot.Get<SteamMilestoneReporter>().ReportMilestone(GameBoot.Get<Killed10EnemiesAchievement>());
            GameBoot.Get<SteamMilestoneReporter>().ReportMilestone(GameBoot.Get<Died10TimeAchievement>());

            // SteamManager.Initialized is false in this build: neither the unlock nor its message-box fallback happens.
            Assert.Empty(SteamAchievements.Unlocked);
            // The title text may be null, so null and empty are compared the same way.
            Assert.Equal("", Box().Title.text ?? "");
        }

        [Fact]
        public void GameJoltReporterUnlocksTheTrophyTitledLikeTheMilestoneElseShowsTheBox()
        {
            GameBoot.Start();
            var reporter = GameBoot.Get<GameJoltMilestoneReporter>();
            var kills = GameBoot.Get<Killed10EnemiesAchievement>();
            var deaths = GameBoot.Get<Died10TimeAchievement>();
            // Trophies are matched by title, so ids 7 and 8 carry the display names of the two
            // kill achievements.
            GameJoltHost.AddTrophy(7, AchievmentsResources.Killed10EnemiesAchievement_Name);
            GameJoltHost.AddTrophy(8, AchievmentsResources.Killed100EnemiesAchievement_Name);

            // Nobody signed in: the box instead of a trophy.
            reporter.ReportMilestone(kills);
            Assert.Empty(GameJoltHost.UnlockedTrophies);
            Assert.Equal(MenuStringResources.AchievementUnlocked, Box().Title.text);

            GameJoltHost.SignIn();
            // The message is cleared first, so the assert below shows that a signed-in unlock
            // writes no box message.
            Box().Message.text = "";
            reporter.ReportMilestone(kills);
            Assert.Equal(new[] { 7 }, GameJoltHost.UnlockedTrophies);
            Assert.Equal("", Box().Message.text);

            // No trophy has the milestone's title.
            reporter.ReportMilestone(deaths);
            Assert.Equal(new[] { 7 }, GameJoltHost.UnlockedTrophies);
            Assert.Contains(AchievmentsResources.Died10TimeAchievement_Name, Box().Message.text);

            // Sync unlocks the trophies of the achievements completed so far.
            var enemy = new Assets.Scripts.System.Models.Spacecraft.Spacecraft { Name = "TickMinion" };
            // 100 kills complete Killed100EnemiesAchievement without reporting it. Sync then adds
            // trophy 8, and trophy 7 is not listed twice.
            for (var i = 0; i < 100; i++)
            {
                Log.Instance.SpacecraftDestroyed(enemy);
            }
            Assert.Contains("Killed100EnemiesAchievement", GameBoot.Get<AchievementController>().CompletedAchievementIds);
            reporter.Sync();
            Assert.Equal(new[] { 7, 8 }, GameJoltHost.UnlockedTrophies);
        }

        private static MessageBoxView Box()
        {
            return (MessageBoxView)GameBoot.Get<IMessageBoxService>();
        }
    }
}
