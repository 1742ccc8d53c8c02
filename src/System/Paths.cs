/*
 * Centralises the string paths the game uses to find prefabs, audio, sprites, data files and
 * animations, grouped into nested static classes by asset kind. Every value is a compile-time
 * constant built by joining a parent folder constant to a subfolder or asset name, so changing a
 * base string moves every path derived from it. Folder constants end with a slash so a name can be
 * appended directly; constants without one name a single asset. The only logic is
 * GetFolderForSpacecrafts, which maps a SpacecraftType to one of the spacecraft folders.
 */
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System
{
    public static class Paths
    {
        #region Constants
        /// <summary>
        /// Includes the Assets folder, unlike the PrefabResources, AudioResources and
        /// SpriteResources values, which carry no Resources prefix.
        /// </summary>
        public const string Resources = "Assets/Resources/";   // The only way of doing it for now
        public const string VersionFileName = "version";        // The file where the version number should be

        /// <summary>
        /// Prefab locations. Bosses, Hive and the single boss prefabs all extend Spacecrafts, so
        /// Hive resolves to Spacecrafts/Bosses/Hive/.
        /// </summary>
        public static class PrefabResources
        {
            public const string Spacecrafts = "Spacecrafts/";
            public const string Debris = "Debris/";

            public const string Bosses = Spacecrafts + "Bosses/";
            public const string Hive = Spacecrafts + "Bosses/Hive/";
            /// <summary>
            /// SpaceWinner, Homunculus and Gilgamesh end in the prefab name itself, Babushka ends
            /// in a folder slash, and Bally names an entry directly under Bosses.
            /// </summary>
            public const string SpaceWinner = Spacecrafts + "Bosses/SpaceWinner/SpaceWinner";
            public const string Homunculus = Spacecrafts + "Bosses/Homunculus/Homunculus";
            public const string Bally = Spacecrafts + "Bosses/Bally";
            public const string Gilgamesh = Spacecrafts + "Bosses/Gilgamesh/Gilgamesh";
            public const string Babushka = Spacecrafts + "Bosses/Babushka/";
            /// <summary>
            /// BossesTexts does not extend Spacecrafts, so it resolves to Texts/Bosses/ rather than
            /// a folder inside the spacecraft tree.
            /// </summary>
            public const string BossesTexts = "Texts/Bosses/";

            public const string Explosions = "Explosions/";

            public const string UnlockFrontComponent = "Sceneries/Unlock/UnlockForeground";

            /// <summary>
            /// Maps Boss to Spacecrafts/Bosses/ and Hive to Spacecrafts/Bosses/Hive/. Every other
            /// SpacecraftType value, including any added later, falls through to the plain
            /// Spacecrafts/ folder.
            /// </summary>
            public static string GetFolderForSpacecrafts(SpacecraftType type)
            {
                switch (type)
                {
                    case SpacecraftType.Boss:
                        return Bosses;
                    case SpacecraftType.Hive:
                        return Hive;
                    default:
                        return Spacecrafts;
                }
            }

            /// <summary>
            /// UI prefab paths under Ui/. Perk and Cartdridge sit directly in Ui/, while the rest
            /// resolve under Ui/Components/.
            /// </summary>
            public static class Ui
            {
                public const string Base = "Ui/";
                public const string Components = Base + "Components/";
                public const string Perk = Base + "Perk";
                public const string Cartdridge = Base + "Cartdridge";
                /// <summary>
                /// These entries repeat the Base + Components/ literal instead of using Components
                /// but yield the same string, for example Ui/Components/MerchantLevel.
                /// </summary>
                public const string MerchantLevel = Base + "Components/MerchantLevel";
                public const string BossLevel = Base + "Components/BossLevel";
                public const string RegularLevel = Base + "Components/RegularLevel";
                public const string BossHealthBar = Base + "Components/BossHealth";
                public const string SpacecraftFactoryHealth = Base + "Components/SpacecraftFactoryHealth";
                public const string GraphLine = Base + "Components/GraphLine";
                public const string SpacecraftSelectionComponent = Base + "Components/SpacecraftSelectionComponent";
                public const string SlotTemplate = Base + "Components/SlotTemplate";
                public const string WeaponSelectionComponent = Base + "Components/WeaponSelectionComponent";
                public const string PropertyValueDisplay = Base + "Components/PropertyValueDisplay";
                public const string WeaponPanel = Base + "Components/WeaponPanel";
                public const string SpacecraftPanel = Base + "Components/SpacecraftPanel";
                public const string ButtonBase = Base + "Components/ButtonBase";

                /// <summary>
                /// StellarNet is a non-static nested class with its own literal base,
                /// Ui/StellarNet/. That matches Base + StellarNet/ but does not follow changes to
                /// Base.
                /// </summary>
                public class StellarNet
                {
                    public const string StellarNetBasePath = "Ui/StellarNet/";
                    public const string FeatureComponent = StellarNetBasePath + "SNFeature";
                    public const string BossComponent = StellarNetBasePath + "SNBoss";
                    public const string SpacecraftComponent = StellarNetBasePath + "SNSpacecraft";
                    public const string AchievementComponent = StellarNetBasePath + "SNAchievement";
                    public const string MissionComponent = StellarNetBasePath + "SNMission";
                }
            }

            /// <summary>
            /// Misc prefab names can contain spaces, as in Misc/Black Hole, so they must be passed
            /// exactly as written.
            /// </summary>
            public static class Misc
            {
                public const string Radar = "Misc/Radar";
                public const string Shield = "Misc/Shield";
                public const string BlackHole = "Misc/Black Hole";
                public const string PointEffector = "Misc/Point Effector";
                public const string DamageOverTimeProjectile = "Misc/DamageOverTimeProjectile";


                public static class FX
                {
                    public const string HealingRay = "Misc/FX/Healing Ray";
                    public const string HealingIcon = "Misc/FX/Healing Icon";
                    public const string DisableIcon = "Misc/FX/DisableIcon";
                    public const string DamageIcon = "Misc/FX/DamageIcon";
                    public const string LuckIcon = "Misc/FX/LuckIcon";
                    public const string PointEffectorFx = "Misc/Fx/PointEffectorFX";
                    public const string DashingFx = "Misc/FX/DashingFX";
                }
            }

            public static class Projectiles
            {
                public const string Cannons = "Projectiles/Cannons/";
                public const string Missiles = "Projectiles/Missiles/";
                public const string Grenades = "Projectiles/Grenades/";
                public const string Lasers = "Projectiles/Lasers/";
                public const string Mines = "Projectiles/Mines/";
            }

            /// <summary>
            /// Each scenery keeps its Root private, so callers see only the subfolders that scenery
            /// defines. For example, DeepSpace.Components is Sceneries/DeepSpace/Components/.
            /// </summary>
            public static class Sceneries
            {
                public static class AsteroidField
                {
                    private const string Root = "Sceneries/AsteroidField/";

                    public const string Backgrounds = Root + "Backgrounds/";
                }

                public static class Cemetery
                {
                    private const string Root = "Sceneries/Cemetery/";

                    public const string Backgrounds = Root + "Backgrounds/";
                    public const string Components = Root + "Components/";
                }

                public static class DeepSpace
                {
                    private const string Root = "Sceneries/DeepSpace/";

                    public const string Backgrounds = Root + "Backgrounds/";
                    public const string Components = Root + "Components/";
                }

                public static class DestroyedSpaceStation
                {
                    private const string Root = "Sceneries/DestroyedSpaceStation/";

                    public const string Backgrounds = Root + "Backgrounds/";
                    public const string Components = Root + "Components/";
                    public const string FrontBackgrounds = Root + "FrontBackgrounds/";
                }

                /// <summary>
                /// Hive and HiveBoss define only FrontBackgrounds; they have no Backgrounds or
                /// Components constants.
                /// </summary>
                public static class Hive
                {
                    private const string Root = "Sceneries/Hive/";

                    public const string FrontBackgrounds = Root + "FrontBackgrounds/";
                }

                public static class HiveBoss
                {
                    private const string Root = "Sceneries/HiveBoss/";

                    public const string FrontBackgrounds = Root + "FrontBackgrounds/";
                }

                public static class Jupiter
                {
                    private const string Root = "Sceneries/Jupiter/";

                    public const string Backgrounds = Root + "Backgrounds/";
                    public const string Components = Root + "Components/";
                    public const string FrontBackgrounds = Root + "FrontBackgrounds/";
                }

                public static class Spacestation
                {
                    private const string Root = "Sceneries/Spacestation/";

                    public const string Backgrounds = Root + "Backgrounds/";
                    public const string Components = Root + "Components/";
                    public const string FrontBackgrounds = Root + "FrontBackgrounds/";
                    public const string FrontComponents = Root + "FrontComponents/";
                }
            }

            public static class Utilities
            {
                public const string Audio = "Utilities/Audio";
                public const string MainCamera = "Utilities/Main Camera";
            }
        }

        /// <summary>
        /// Every audio folder derives from the private AudioBasePath, so they resolve to
        /// Audio/Projectiles/, Audio/Player/ and so on.
        /// </summary>
        public static class AudioResources
        {
            private const string AudioBasePath = "Audio/";
            public const string ProjectilesPath = AudioBasePath + "Projectiles/";
            public const string PlayerPath = AudioBasePath + "Player/";
            public const string UiPath = AudioBasePath + "Ui/";
            public const string MiscPath = AudioBasePath + "Misc/";
            public const string BackgroundsPath = AudioBasePath + "Backgrounds/";
            public const string ExplosionsPath = AudioBasePath + "Explosions/";

            /// <summary>
            /// Nested classes can read the enclosing class's constants, so Menus resolves to
            /// Audio/Backgrounds/Menus, with no trailing slash.
            /// </summary>
            public static class Backgrounds
            {
                public const string Menus = BackgroundsPath + "Menus";                
                public const string InGame = BackgroundsPath + "InGame";                
                public const string Bosses = BackgroundsPath + "Bosses";                
                public const string Merchant = BackgroundsPath + "Merchant";
            }

            /// <summary>
            /// HitPath is Audio/Player/Hit. HitFormat joins two arguments with an underscore, so
            /// formatting it with HitPath and 2 gives Audio/Player/Hit_2.
            /// </summary>
            public static class Player
            {
                public const string Hit = "Hit";
                public const string HitPath = AudioResources.PlayerPath + Hit;
                public const string HitFormat = "{0}_{1}";
            }
        }

        /// <summary>
        /// Root and Levels include the Assets folder, and Levels carries a .json extension,
        /// resolving to Assets/Data/Levels.json. Weapons and Spacecrafts start at Data/ and end
        /// with a slash.
        /// </summary>
        public static class Data
        {
            public const string Root = "Assets/Data";
            public const string Weapons = "Data/Weapons/";
            public const string Spacecrafts = "Data/Spacecrafts/";
            public const string Levels = Root + "/Levels.json";
        }

        /// <summary>
        /// A bare name with no folder; joined to PrefabResources.Debris it gives Debris/Asteroid.
        /// </summary>
        public static class DebrisResources
        {
            public const string Asteroid = "Asteroid";
        }

        /// <summary>
        /// Every sprite path derives from SpritesPath. Most resolve under Sprites/UI/, while the
        /// tile and spacestation entries resolve under Sprites/Backgrounds/.
        /// </summary>
        public static class SpriteResources
        {
            public const string SpritesPath = "Sprites/";
            public const string SpacecraftsPath = SpritesPath + "Spacecrafts/";
            public const string WeaponTypeSpritesPath = SpritesPath + "UI/Selection/";
            public const string MerchantBackgroundPath = SpritesPath + "UI/Backgrounds/Merchant";
            public const string LevelTypesSpritesPath = SpritesPath + "UI/Level/";
            /// <summary>
            /// There is no separator before "complete": formatting this with boss yields
            /// Sprites/UI/Level/bosscomplete.
            /// </summary>
            public const string LevelTypesCompleteSpritesFormat = SpritesPath + "UI/Level/{0}complete";
            public const string BadgesSpritesPath = SpritesPath + "UI/Badges/";
            public const string MissionsSpritesPath = SpritesPath + "UI/Missions/";
            public const string AchievementsSpritesPath = SpritesPath + "UI/StellarNet/Achievements/";
            public const string GraphBgSpritesPath = SpritesPath + "Backgrounds/Tiles/";
            /// <summary>
            /// Formatting DitheringSpritesFormat with 2 gives Sprites/Backgrounds/Tiles/dithering2.
            /// Formatting SpacecraftUnlockFormat with 3 gives
            /// Sprites/Backgrounds/Spacestation/spacestation_3.
            /// </summary>
            public const string DitheringSpritesFormat = SpritesPath + "Backgrounds/Tiles/dithering{0}";
            public const string SpacecraftUnlockFormat = SpritesPath + "Backgrounds/Spacestation/spacestation_{0}";
            public const string ConsumableImages = SpritesPath + "UI/Consumables/";
            public const string EndImages = SpritesPath + "UI/Ending/";
        }
        #endregion

        /// <summary>
        /// Animation paths lie outside the Constants region and mix conventions.
        /// AnimationControllers includes the Assets/Resources/ prefix, so
        /// SpacecraftAnimationControllers is Assets/Resources/Animations/Animations
        /// Controller/Spacecrafts/, while AnimationClips and ExplosionAnimations omit it.
        /// </summary>
        public static class Animations
        {
            public const string AnimationControllers = "Assets/Resources/Animations/Animations Controller/";
            public const string AnimationClips = "Animations/Animations/";

            public const string ExplosionAnimations = "Animations/Animations/Explosions/";
            public const string SpacecraftAnimationControllers = AnimationControllers + "Spacecrafts/";

            /// <summary>
            /// Spelled out in full rather than built from AnimationControllers, so it does not
            /// carry the Assets/Resources/ prefix.
            /// </summary>
            public const string SpaceWinnerHeadExplosionAnimationController = "Animations/Animations Controller/Bosses/Space Winner/SpaceWinnerHeadExplosionController";
        }
    }
}
