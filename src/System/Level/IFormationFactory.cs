/*
 * Creates a formation spawner from level options; MinLevel gives the lowest level the factory
 * applies to.
 */
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Level
{
    public interface IFormationFactory
    {
        int MinLevel { get; }

        IFormationSpawner Create(LevelGenerationOptions options);
    }
}
