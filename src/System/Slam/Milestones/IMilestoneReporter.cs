namespace Assets.Scripts.System.Slam.Milestones
{
    public interface IMilestoneReporter
    {
        /// <summary>
        /// Called with the milestone whose completion or progress is being reported.
        /// </summary>
        void ReportMilestone(IMilestone milestone);
        void ReportProgress(IMilestone milestone);
    }
}
