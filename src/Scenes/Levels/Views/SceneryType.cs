/*
 * Level scenery themes with explicit numeric values: None is -1, the themes run from 1 to 11, and
 * HiveBoss jumps to 20, so the values are not contiguous.
 */
namespace Assets.Scripts.Scenes.Levels.Views
{
    public enum SceneryType
    {
        None = -1,
        Spacestation = 1,
        Jupiter = 2,
        DeepSpace = 3,
        Hive = 4,
        AsteroidField = 5,
        DestroyedSpacestation = 6,
        Cemetery = 7,
        Surface = 8,
        NeoTokyo = 9,
        Water = 10,
        Core = 11,
        HiveBoss = 20
    }
}
