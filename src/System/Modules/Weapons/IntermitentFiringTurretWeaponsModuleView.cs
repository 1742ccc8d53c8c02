/*
 * Makes a turret fire in bursts. With the AI manager enabled, a coroutine repeatedly holds
 * FireSimple on for a period (or about half a frame in single-shot mode) and then off for a
 * period. Timings come from the spacecraft's enemy firing configuration, or from a default when
 * there is none.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class IntermitentFiringTurretWeaponsModuleView : EnemyTurretWeaponsModuleView 
    {
        private EnemyFiringConfiguration _firingConfig;

        protected override void Start()
        {
            base.Start();
            AiManager.IsEnabled = true;
            if (Spacecraft == null || Spacecraft.EnemyFiringConfiguration == null)
            {
                // The default initial delay falls between 0.95 and 1.45 s, so turrets using it do
                // not all start together.
                _firingConfig = new EnemyFiringConfiguration()
                {
                    FirePeriod = 1f,
                    FireSingle = false,
                    InitialFireDelay = 1.2f + Random.Range(-.25f, 0.25f)
                };
            }
            else
            {
                _firingConfig = Spacecraft.EnemyFiringConfiguration;
            }
            StartCoroutine(Fire());
        }

        private IEnumerator Fire()
        {
            if(_firingConfig.InitialFireDelay != null) yield return new WaitForSeconds(_firingConfig.InitialFireDelay.GetValueOrRandom());
            while (true)
            {
                AiManager.FireSimple = true;
                yield return new WaitForSeconds(_firingConfig.FireSingle ?
                    Time.deltaTime / 2 : _firingConfig.FirePeriod.GetValueOrRandom());
                AiManager.FireSimple = false;
                // FirePeriod is sampled separately for the on phase and the off phase.
                yield return new WaitForSeconds(_firingConfig.FirePeriod.GetValueOrRandom());
            }
        }
    }
}
