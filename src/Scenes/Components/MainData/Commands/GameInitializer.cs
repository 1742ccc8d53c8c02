/*
 * Loads the game's data controllers at startup. Each controller arrives by property injection.
 * Init loads weapons, spacecraft and levels first and language last, so any controller whose Load
 * reads another's data must stay after it.
 */
using Assets.Scripts.System.Controllers;

namespace Assets.Scripts.Scenes.Components.MainData.Commands
{
    /// <summary>
    /// A plain class, not a component; its properties are set by the injector before Init is
    /// called.
    /// </summary>
    public class GameInitializer
    {
        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        [Inject]
        public LevelController LevelController { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public StatisticsController StatisticsController { get; set; }

        [Inject]
        public AchievementController AchievementController { get; set; }

        [Inject]
        public MetadataController MetadataController { get; set; }

        [Inject]
        public StellarNetController StellarNetController { get; set; }

        [Inject]
        public MissionController MissionController { get; set; }

        [Inject]
        public CartdridgeController CartdridgeController { get; set; }

        [Inject]
        public InputRemapController InputRemapController { get; set; }

        [Inject]
        public AudioController AudioController { get; set; }

        [Inject]
        public LanguageController LanguageController { get; set; }

        /// <summary>
        /// Calls run in sequence. An unset property fails with a null reference at its own Load,
        /// and the loads after it never run.
        /// </summary>
        public void Init()
        {
            WeaponController.Load();
            SpacecraftController.Load();
            LevelController.Load();
            MetricsController.Load();
            AudioController.Load();
            StellarNetController.Load();
            InputRemapController.Load();
            AchievementController.Load();
            MissionController.Load();
            MetadataController.Load();
            CartdridgeController.Load();
            LanguageController.Load();
        }
    }
}
