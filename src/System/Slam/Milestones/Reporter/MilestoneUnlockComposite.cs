/*
 * Reporter that is itself a list of reporters and fans each milestone and progress report out to
 * every member, building its members lazily from the constructor's factories.
 */
using System;
using System.Collections.Generic;
namespace Assets.Scripts.System.Slam.Milestones.Reporter
{
    public class MilestoneUnlockComposite : List<IMilestoneReporter>, IMilestoneReporter
    {
        private readonly Func<IMilestoneReporter>[] _reporterFactories;

        public MilestoneUnlockComposite(params Func<IMilestoneReporter>[] reporterFactories)
        {
            _reporterFactories = reporterFactories;
        }

        public void ReportMilestone(IMilestone l)
        {
            EnsureReporters();
            foreach (var iAchievementReporter in this)
            {
                iAchievementReporter.ReportMilestone(l);
            }
        }

        public void ReportProgress(IMilestone milestone)
        {
            EnsureReporters();
            foreach (var milestoneReporter in this)
            {
                milestoneReporter.ReportProgress(milestone);
            }
        }

        /// <summary>
        /// Factories run only while the list is empty, so if callers Add reporters first they never
        /// run; with no factories the list stays empty and every report does nothing.
        /// </summary>
        private void EnsureReporters()
        {
            if (Count != 0)
            {
                return;
            }

            foreach (var func in _reporterFactories)
            {
                Add(func());
            }
        }
    }
}
