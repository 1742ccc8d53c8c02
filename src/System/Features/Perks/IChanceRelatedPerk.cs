namespace Assets.Scripts.System.Features.Perks
{
    /// <summary>
    /// Marks perks whose effect depends on chance; HealthPerChanceRelatedPerkBase counts them.
    /// </summary>
    public interface IChanceRelatedPerk : IPerk
    {
    }
}
