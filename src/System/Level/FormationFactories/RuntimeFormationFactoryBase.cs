/*
 * Base classes for factories that build their spawners at runtime. Each factory holds a list of
 * spawn delays, which starts as a single 3 s entry, and an injected WaveController proxy.
 * Subclasses can replace the delays through SetDelays. The mother variant collects spawners into
 * Mothers and Spawners, passes both lists to a composite spawner, and then starts over with empty
 * lists.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using System.Collections.Generic;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class RuntimeFormationFactoryBase : FormationFactoryBase<FormationConfiguration>
    {
        protected List<float> _spawnDelays = new List<float> { 3f };
        protected float _defaultDelay = 3f;

        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        protected RuntimeFormationFactoryBase(int minLevel) : base(minLevel)
        {
        }

        /// <summary>
        /// Replaces the list with a single delay; the list object held by an earlier spawner is not
        /// changed.
        /// </summary>
        protected void SetDelays(float delay) => _spawnDelays = new List<float> { delay };

        /// <summary>
        /// Stores the caller's list object itself, not a copy, so changes the caller makes later
        /// show up here.
        /// </summary>
        protected void SetDelays(List<float> delays) => _spawnDelays = delays;

        protected abstract IFormationSpawner CreateRuntimeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config);
    }

    public abstract class RuntimeMotherFormationFactoryBase : RuntimeFormationFactoryBase
    {
        protected RuntimeMotherFormationFactoryBase(int minLevel) : base(minLevel)
        {
        	// Both lists start empty, and subclasses or callers fill them before
        	// CreateRuntimeFormation.
        	Mothers = new List<IFormationSpawner>();
            Spawners = new List<FormationFactoryHelpersBase>();
        }

        public List<IFormationSpawner> Mothers { get; set; }
        public List<FormationFactoryHelpersBase> Spawners { get; set; }

        protected override IFormationSpawner CreateRuntimeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawner = new RuntimeWhileMotherAliveSpawnComposite(_spawnDelays, Mothers, Spawners, options, config, this, WaveControllerProxy);
            // Assigns new lists instead of calling Clear(), so the lists just given to the spawner
            // keep their contents. The next call then starts from empty lists.
            Mothers = new List<IFormationSpawner>();
            Spawners = new List<FormationFactoryHelpersBase>();
            return spawner;
        }
    }
}
