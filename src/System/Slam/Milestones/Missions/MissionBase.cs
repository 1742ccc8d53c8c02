namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Base for all missions. Subclasses complete through SetIsCompleted, which also asks
    /// CanCompleteMission.
    /// </summary>
    public abstract class MissionBase : MilestoneBase, IMission
    {
        protected MissionBase(MilestoneType type, MissionType missionType)
            : base(type)
        {
            MissionType = missionType;
        }

        public MissionType MissionType { get; private set; }

        /// <summary>
        /// A true value completes the mission only when CanCompleteMission agrees; false always
        /// clears it.
        /// </summary>
        protected void SetIsCompleted(bool value)
        {
            IsCompleted = value && CanCompleteMission();
        }

        /// <summary>
        /// Extra condition checked whenever the mission would complete; none by default.
        /// </summary>
        protected virtual bool CanCompleteMission()
        {
            return true;
        }

        /// <summary>
        /// True once the current database has recorded a completed run end.
        /// </summary>
        protected bool RunEndedSuccessfully()
        {
            return CurrentMetrics.GameMetrics.RunsCompleted > 0;
        }
    }
}
