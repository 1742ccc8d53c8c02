/*
 * Gathers every metric section of the game into one object that storage serializes with Json.NET.
 * Most sections are created on first read when their backing field is null, so a loaded document
 * missing a section still returns a usable object. The two damage sections are marked JsonIgnore,
 * so they are not saved and a loaded database starts with new instances of them. PartialReset
 * swaps in fresh instances of a few sections and leaves the rest, such as missions, options and
 * platform data, in place.
 */
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam.Model
{
    public class MetricDatabase
    {
        private LevelMetrics _levelMetrics;
        private FeatureMetrics _featureMetrics;
        private FormationMetrics _formationMetrics;
        private PlatformData _platformData;
        private MissionMetrics _missionMetrics;
        private DamageMetrics _damageMetrics;
        private DamageMetrics _playerDamageMetrics;
        private OptionsData _optionsData;

        /// <summary>
        /// Creates the auto-property sections, which have no lazy fallback, plus three lazy ones;
        /// FormationMetrics, PlatformData, MissionMetrics and OptionsData are left to their
        /// getters.
        /// </summary>
        public MetricDatabase()
        {
            PlayerMetrics = new PlayerMetrics();
            SpacecraftMetrics = new SpacecraftMetrics();
            WeaponMetrics = new WeaponMetrics();
            AchievementMetrics = new AchievementMetrics();
            GameMetrics = new GameMetrics();
            LevelMetrics = new LevelMetrics();
            FeatureMetrics = new FeatureMetrics();
            DamageMetrics = new DamageMetrics();
        }

        /// <summary>
        /// These five sections become null if a setter or a deserialized null assigns one, because
        /// their getters do not recreate them.
        /// </summary>
        public PlayerMetrics PlayerMetrics { get; set; }
        public SpacecraftMetrics SpacecraftMetrics { get; set; }
        public WeaponMetrics WeaponMetrics { get; set; }
        public AchievementMetrics AchievementMetrics { get; set; }
        public GameMetrics GameMetrics { get; set; }

        public FormationMetrics FormationMetrics
        {
            get { return _formationMetrics ?? (_formationMetrics = new FormationMetrics()); }
            set { _formationMetrics = value; }
        }

        public FeatureMetrics FeatureMetrics
        {
            get { return _featureMetrics ?? (_featureMetrics = new FeatureMetrics()); }
            set { _featureMetrics = value; }
        }

        public LevelMetrics LevelMetrics
        {
            get { return _levelMetrics ?? (_levelMetrics = new LevelMetrics()); }
            set { _levelMetrics = value; }
        }

        public PlatformData PlatformData
        {
            get { return _platformData ?? (_platformData = new PlatformData()); }
            set { _platformData = value; }
        }

        public MissionMetrics MissionMetrics
        {
            get { return _missionMetrics ?? (_missionMetrics = new MissionMetrics()); }
            set { _missionMetrics = value; }
        }

        /// <summary>
        /// Excluded from serialization, so damage counts are never saved and a loaded database gets
        /// a new instance here.
        /// </summary>
        [JsonIgnore]
        public DamageMetrics DamageMetrics
        {
            get { return _damageMetrics ?? (_damageMetrics = new DamageMetrics()); }
            set { _damageMetrics = value; }
        }

        [JsonIgnore]
        public DamageMetrics PlayerDamageMetrics
        {
            get { return _playerDamageMetrics ?? (_playerDamageMetrics = new DamageMetrics()); }
            set { _playerDamageMetrics = value; }
        }

        public OptionsData OptionsData
        {
            get { return _optionsData ?? (_optionsData = new OptionsData()); }
            set { _optionsData = value; }
        }

        /// <summary>
        /// Achievement, game, feature, weapon, mission, damage, platform and options data survive;
        /// only the four sections below are replaced, each with a new instance.
        /// </summary>
        public void PartialReset()
        {
            PlayerMetrics = new PlayerMetrics();
            SpacecraftMetrics = new SpacecraftMetrics();
            LevelMetrics = new LevelMetrics();
            FormationMetrics = new FormationMetrics();
        }
    }
}
