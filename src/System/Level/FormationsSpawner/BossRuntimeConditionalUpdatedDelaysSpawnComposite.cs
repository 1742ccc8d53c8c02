/*
 * Extends the conditional spawner with updatable delays by also logging a separate boss spacecraft
 * as spawned when spawning begins; every other constructor argument goes straight to the base.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Models.Spacecraft;
using System;
using System.Collections.Generic;
using strange.framework.impl;
using Assets.Scripts.System.Slam;

namespace Assets.Scripts.System.Level.FormationsSpawner
{
    public class BossRuntimeConditionalUpdatedDelaysSpawnComposite : RuntimeConditionalUpdatedDelaysSpawnComposite
    {
        private readonly Spacecraft _bossSpacecraft;

        public BossRuntimeConditionalUpdatedDelaysSpawnComposite(List<float> spawnDelays, Func<bool> condition, IEnumerable<FormationFactoryHelpersBase> spawners, LevelGenerationOptions levelGenerationOptions, FormationAutoConfigOptions config, FormationFactoryHelpersBase formationFactory, InjectionProxy<WaveController> waveControllerProxy, Spacecraft mockSpacecraft = null, Spacecraft bossSpacecraft = null) : base(spawnDelays, condition, spawners, levelGenerationOptions, config, formationFactory, waveControllerProxy, mockSpacecraft)
        {
            _bossSpacecraft = bossSpacecraft;
        }

        protected override void OnSpawnStart()
        {
            // The base hook runs first, then the boss log; Spawn calls this hook before the
            // coroutine starts, so the log comes before any formation is created.
            base.OnSpawnStart();
            // bossSpacecraft defaults to null, in which case this class behaves exactly like its
            // base.
            if (_bossSpacecraft != null)
            {
                Log.Instance.SpacecraftSpawn(_bossSpacecraft);
            }
        }
    }
}
