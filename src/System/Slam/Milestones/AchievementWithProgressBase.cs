/*
 * Achievement base that stores a numeric goal when it is built; subclasses report progress against
 * Goal, and some overwrite Goal during registration.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class AchievementWithProgressBase : AchievementBase
    {
        protected AchievementWithProgressBase(MilestoneType type, float goal)
            : base(type)
        {
            Goal = goal;
        }
    }
}
