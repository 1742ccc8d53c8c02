/*
 * Reports milestones as Game Jolt trophies. Both Sync and ReportMilestone fetch the trophy list
 * with Trophies.Get and do their work in its callback. Sync unlocks each locked trophy whose title
 * matches a completed achievement. ReportMilestone falls back to MessageBoxMilestoneReporter when
 * no user is signed in, when no trophy title matches, or when the unlock fails. ReportProgress
 * does nothing.
 */
using System;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Milestones.Reporter;
using GameJolt.API;
using GameJolt.API.Objects;

namespace Assets.Scripts.System.Integration.Gamejolt
{
    public class GameJoltMilestoneReporter : IMilestoneReporter
    {
        [Inject]
        public AchievementController AchievementController { get; set; }

        [Inject]
        public MessageBoxMilestoneReporter MessageBoxMilestoneReporter { get; set; }

        public void Sync()
        {
            Trophies.Get(ts =>
            {
                if (ts == null || ts.Length == 0)
                {
                    return;
                }

                foreach (var milestone in this.AchievementController.CompletedAchievementIds.Select(id => new {AchievementId = id, AchievementName = ResourceHelper.GetName (id)}))
                {
                    // Titles are compared by exact, case-sensitive string equality with
                    // ResourceHelper.GetName of the achievement id. Achievements with no matching
                    // trophy are skipped.
                    var gjTrophy = ts.FirstOrDefault(t => t.Title == milestone.AchievementName);

                    if (gjTrophy == null)
                    {
                        continue;
                    }

                    if (!gjTrophy.Unlocked)
                    {
                        // Unlike ReportMilestone, this unlock leads to no fallback report,
                        // whatever its outcome.
                        Trophies.Unlock(gjTrophy.ID, _ => { });
                    }
                }

            });
        }

        public void ReportMilestone(IMilestone l)
        {
            try
            {
                if (GameJolt.API.Core.MonoSingleton<Manager>.Instance.CurrentUser == null)
                {
                    this.MessageBoxMilestoneReporter.ReportMilestone(l);
                    return;
                }

                Trophies.Get(ts =>
                {
                    // A null or empty trophy list ends the report without the message-box
                    // fallback, which is used when a title has no match.
                    if (ts == null || ts.Length == 0)
                    {
                        return;
                    }

                    string achName = ResourceHelper.GetName(l);

                    var gjTrophy = ts.FirstOrDefault(t => t.Title == achName);

                    if (gjTrophy == null)
                    {
                        MessageBoxMilestoneReporter.ReportMilestone(l);
                        return;
                    }

                    Trophies.Unlock(gjTrophy.ID, success =>
                    {
                        if (!success)
                        {
                            MessageBoxMilestoneReporter.ReportMilestone(l);
                        }
                    });
                });
            }
            catch (Exception)
            {
                // Any exception raised in the try block is discarded, and no report follows.
                return;
            }
        }

        public void ReportProgress(IMilestone milestone)
        {
        }
    }
}
