namespace Assets.Scripts.System.Models.Levels
{
    /// <summary>
    /// Data that goes with a level state change; receivers cast it to the type they expect.
    /// </summary>
    public interface ILevelStateData
    {
    }
}
