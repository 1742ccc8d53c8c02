/*
 * Holds one achievement's display data as copied by the achievement view model: localized text,
 * progress toward a goal, and the unlocked and completed flags.
 */
namespace Assets.Scripts.Scenes.StellarNet.Models
{
    public class AchievementInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public float Progress { get; set; }
        public float Goal { get; set; }
        public bool HasProgress { get; set; }
        public bool IsUnlocked { get; set; }
        public bool IsCompleted { get; set; }
        public string Id { get; set; }
    }
}
