/*
 * Describes one level: its type, scenery, difficulty, name, completion flag, metadata and event
 * probabilities, plus boolean shortcuts derived from the type.
 */
namespace Assets.Scripts.System.Models.Levels
{
    using Scenes.Levels.Views;
    using Unity.Helpers;

    public class LevelDetails
    {
        /// <summary>
        /// Starts with fresh probabilities and SceneryType.None, so neither is left null or unset.
        /// </summary>
        public LevelDetails()
        {
            LevelProbabilities = new LevelProbabilities();
            SceneryType = SceneryType.None;
        }

        public LevelType LevelType { get; set; }
        public SceneryType SceneryType { get; set; }
        public bool IsBoss => this.LevelType == LevelType.Boss;
        public bool IsMerchant => this.LevelType == LevelType.Merchant;
        public bool IsFinalBoss => this.LevelType == LevelType.FinalBoss;
        public bool IsShipUnlock => this.LevelType == LevelType.ShipUnlock;

        public bool Completed { get; set; }
        public bool IsBossOrFinal => this.IsBoss || this.IsFinalBoss;
        /// <summary>
        /// True for boss, final boss, merchant and ship-unlock levels; for example, a Merchant
        /// level is special but not IsBossOrFinal.
        /// </summary>
        public bool IsSpecialLevel => this.IsBossOrFinal || this.IsMerchant || this.IsShipUnlock;

        public LevelProbabilities LevelProbabilities { get; set; }
        public int Difficulty { get; set; }
        public object Metadata { get; set; }

        public string Name { get; set; }
    }
}
