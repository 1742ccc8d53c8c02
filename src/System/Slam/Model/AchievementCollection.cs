/*
 * Achievement list filled after injection: InitList runs as a post-construct step and hands the
 * Params injected under the Achievements name to FillList.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Model
{
    public class AchievementCollection : InjectionResolverCollection<IAchievement>
    {
        public const string AchievementsInjectionResolverName = "Achievements";

        [Inject(AchievementsInjectionResolverName)]
        public InjectionResolverParams Params { get; set; }

        [PostConstruct]
        public void InitList()
        {
            FillList(Params);
        }
    }
}
