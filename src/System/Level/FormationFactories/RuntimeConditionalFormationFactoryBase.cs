/*
 * Runtime factories whose spawners are composite objects that receive the spawn delays, the
 * Formations list, the options, this factory and the wave controller proxy. The
 * KeepSpawningCondition method goes in as a delegate, so the composite calls it later instead of
 * getting a value now. The hive-boss variant uses a composite that updates delays and also
 * receives the spacecraft returned by GetMockSpacecraft.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationsSpawner;
using System.Collections.Generic;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class RuntimeConditionalFormationFactoryBase : RuntimeFormationFactoryBase
    {
        public List<FormationFactoryHelpersBase> Formations { get; set; }

        protected abstract bool KeepSpawningCondition();

        protected RuntimeConditionalFormationFactoryBase(int minLevel) : base(minLevel)
        {
        }

        protected override IFormationSpawner CreateRuntimeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The last argument is null; the hive-boss subclass passes GetMockSpacecraft() in this
            // position.
            return new RuntimeConditionalSpawnComposite(_spawnDelays, KeepSpawningCondition, Formations, options, config, this, WaveControllerProxy, null);
        }
    }

    public abstract class RuntimeConditionalHiveBossFormationFactoryBase : RuntimeConditionalFormationFactoryBase
    {
        protected RuntimeConditionalHiveBossFormationFactoryBase(int minLevel) : base(minLevel)
        {
        }

        protected override IFormationSpawner CreateRuntimeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return new RuntimeConditionalUpdatedDelaysSpawnComposite(_spawnDelays, KeepSpawningCondition, Formations, options, config, this, WaveControllerProxy, GetMockSpacecraft());
        }

        /// <summary>
        /// Subclasses can override this to supply a spacecraft to the composite. The default gives
        /// null, the same value the non-boss factory passes.
        /// </summary>
        protected virtual Models.Spacecraft.Spacecraft GetMockSpacecraft()
        {
            return null;
        }
    }
}
