namespace Assets.Scripts.System.Features.Perks
{
    /// <summary>
    /// Marks perks that react to property changes of an observed source.
    /// </summary>
    public interface IObservablePerk : IPerk
    {
    }
}
