/*
 * Scene identifiers, with None first at value zero; values follow declaration order, so inserting
 * a member shifts every member after it.
 */
namespace Assets.Scripts.System
{
    public enum GameScenes
    {
        None,
        MainMenu,
        Tutorial,
        Levels,
        GameOver,
        Statistics,
        LevelEnd,
        PauseMenu,
        MainData,
        Nightmare,
        SpacecraftSelectionMenu,
        LoadoutMenu,
        Consumables,
        RunCompleted,
        SplashScreen,
        StellarNet,
        MissionRewards,
        Options,
        LangSelPop,
        About
    }
}
