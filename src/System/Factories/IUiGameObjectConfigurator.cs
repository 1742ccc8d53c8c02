namespace Assets.Scripts.System.Factories
{
    /// <summary>
    /// Marks the configurators of UI objects, which the UI contexts collect apart from the others.
    /// </summary>
    public interface IUiGameObjectConfigurator : IGameObjectConfigurator
    {
    }
}
