/*
 * On the Boss state, plays boss music chosen by the first boss's name and spawns a health bar at
 * the origin for all bosses of the wave; other states are ignored.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class BossLevelComponent : ILevelComponent
    {
        [Inject]
        public InjectionProxy<SpawnController> SpawnController { get; set; }
        [Inject]
        public IAudioService AudioService { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if(state == LevelState.Boss)
            {
                // The direct cast requires BossLevelData, and First throws if the wave has no
                // bosses.
                var bossData = (BossLevelData)data;
                var bosses = bossData.Wave.GetBosses();    
                AudioService.PlayBossMusic(bosses.First().Name);
                SpawnController.Proxy.SpawnBossHealthBar(Vector3.zero, bosses);
            }
        }
    }
}
