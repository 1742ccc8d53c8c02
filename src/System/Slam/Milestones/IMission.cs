namespace Assets.Scripts.System.Slam.Milestones
{
    public interface IMission : IMilestone
    {
        /// <summary>
        /// The tier, which is separate from the MilestoneType database binding.
        /// </summary>
        MissionType MissionType { get; }
    }
}
