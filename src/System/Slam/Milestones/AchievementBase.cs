/*
 * Marks a milestone as an achievement: it adds nothing to MilestoneBase beyond the IAchievement
 * interface and passing its milestone type on.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class AchievementBase : MilestoneBase, IAchievement
    {
        protected AchievementBase(MilestoneType type)
            : base(type)
        {
        }
    }
}
