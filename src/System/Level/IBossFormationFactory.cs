/*
 * Formation factory for a named boss that, alongside the inherited Create, offers one generator
 * for each of five difficulty levels from VeryEasy to VeryHard; each generator takes level options
 * plus auto-config options and returns a spawner.
 */
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Level
{
    public interface IBossFormationFactory : IFormationFactory
    {
        string BossName { get; }
        string BossId { get; }

        /// <summary>
        /// FormationAutoConfigOptions is nested inside FormationFactories, so implementers must
        /// refer to it through that outer type.
        /// </summary>
        IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options,
            FormationFactories.FormationAutoConfigOptions config);

        IFormationSpawner GenerateEasy(LevelGenerationOptions options,
            FormationFactories.FormationAutoConfigOptions config);

        IFormationSpawner GenerateMedium(LevelGenerationOptions options,
            FormationFactories.FormationAutoConfigOptions config);

        IFormationSpawner GenerateHard(LevelGenerationOptions options,
            FormationFactories.FormationAutoConfigOptions config);

        IFormationSpawner GenerateVeryHard(LevelGenerationOptions options,
            FormationFactories.FormationAutoConfigOptions config);
    }
}
