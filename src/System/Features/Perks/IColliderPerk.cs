namespace Assets.Scripts.System.Features.Perks
{
    /// <summary>
    /// Marks perks that act through a collision handler.
    /// </summary>
    public interface IColliderPerk : IPerk
    {
    }
}
