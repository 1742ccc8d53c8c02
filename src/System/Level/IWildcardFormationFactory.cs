/*
 * Formation factory with a float spawn probability and a float spawn delay.
 */
namespace Assets.Scripts.System.Level
{
    public interface IWildcardFormationFactory : IFormationFactory
    {
        float Probability { get; }
        float SpawnDelay { get; }
    }
}
