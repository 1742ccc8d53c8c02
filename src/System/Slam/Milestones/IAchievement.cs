using System.Collections.Generic;

namespace Assets.Scripts.System.Slam.Milestones
{
    public interface IAchievement : IMilestone
    {
        bool IsUnlocked { get; set; }

        /// <summary>
        /// Ids of the achievements that must be completed before this one is registered.
        /// </summary>
        ICollection<string> Dependencies { get; }
    }
}
