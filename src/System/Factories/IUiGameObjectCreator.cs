namespace Assets.Scripts.System.Factories
{
    /// <summary>
    /// Marks the creators of UI objects, which the UI contexts collect apart from the others.
    /// </summary>
    public interface IUiGameObjectCreator : IGameObjectCreator
    {
    }
}
