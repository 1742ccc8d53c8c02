/*
 * Tracks how long the object has been fully off screen and, once SecondsUntilKill has passed,
 * kills it by dispatching an enemy damage signal equal to its full health. It then records the
 * formation for the wave in metrics and reports it to analytics. Boss and boss-part craft are
 * never killed this way. After a kill, or on meeting a boss, the threshold is pushed far out so
 * the path doesn't repeat on later frames.
 */
using System;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.Scenes.Levels.Views;

namespace Assets.Scripts.System.Behaviours
{
    public class DestroyIfOffScreenAfterXSecondsBehaviour : ViewBase
    {
        /// <summary>
        /// Holds -1 while the object has a point on screen, otherwise the time it first left the
        /// screen.
        /// </summary>
        private float _startTime = -1;
        private UnityEngine.Vector3 _lastPosition;

        public float SecondsUntilKill = 15;

        private void Update()
        {
            if (!GameObjectHelpers.HasOnePointOnScreen(this.gameObject))
            {
                if (_startTime == -1)
                {
                    _startTime = UnityEngine.Time.time;
                }
                // Deadline rather than a delta; e.g. leaving the screen at 20 s with the default
                // 15 gives 35 s.
                var delta = _startTime + SecondsUntilKill;
                if (delta <= UnityEngine.Time.time)
                {
                    var damageCause = GetComponent<SpacecraftView>().Spacecraft;
                    if (damageCause.Type==SpacecraftType.Boss||damageCause.Type==SpacecraftType.BossPart)
                    {
                        // Raising the threshold stops this check from running again each frame for
                        // bosses.
                        SecondsUntilKill = 1000000;
                        return;
                    }
                    var enemy = InjectionProxyContainer.CurrentContainer.GetInstance<EnemyTookDamageSignal>();
                    var damageInfo = new DamageInfo
                    {
                        Target = damageCause,
                        Damage = damageCause.Health,
                        FrameworkSource = "DestroyIfOffScreenAfterXSecondsBehaviour",
                    };
                    // Raising the threshold right after dispatch keeps the kill from being sent
                    // again while the object stays off screen.
                    enemy.Dispatch(damageInfo, false);
                    SecondsUntilKill = 1000000;
                    var waveController = InjectionProxyContainer.CurrentContainer.GetInstance<WaveController>();
                    var metricsController = InjectionProxyContainer.CurrentContainer.GetInstance<MetricsController>();
                    var analytics = InjectionProxyContainer.CurrentContainer.GetInstance<Analytics.IAnalyticsService>();
                    var waveNumber = waveController.CurrentWave-1;
                    metricsController.Metrics.FormationMetrics.FormationKilledPlayer(waveNumber);
                    // The formation is read between the two FormationKilledPlayer calls, so the
                    // value set for this wave is captured before the -1 call.
                    var formation = metricsController.Metrics.FormationMetrics.FormationThatKilledPlayer;
                    metricsController.Metrics.FormationMetrics.FormationKilledPlayer(-1);
                    // Analytics is reported only when a formation was found.
                    if (formation != null)
                    {
                        analytics.ReportWaveQuit(null, "Hammer2:" + formation.GetType().Name+"--"+damageCause.Name);
                    }

                }
            }
            else
            {
                // Coming back on screen restarts the countdown from zero on the next exit.
                _startTime = -1;
            }

        }
    }
}
