namespace Assets.Scripts.System.Level
{
    /// <summary>
    /// Marks the formations of ship-unlock levels; the wave generator keeps them apart and sets
    /// the ship to unlock as their enemy.
    /// </summary>
    public interface IUnlockSpacecraftFormationFactory : IFormationFactory
    {
    }
}
