/*
 * Enemy options plus the homunculus part; only a head part is configured.
 */
using Assets.Scripts.System.Models.Bosses;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class HomunculusViewConfigOptions : EnemySpacecraftViewConfigOptions
    {
        public HomunculusPart HomunculusPart { get; set; }
    }
}
