/*
 * Forwards a player death to the level state. Dispatching it calls PlayerKilled on the
 * LevelStateController, resolved through its injection proxy at dispatch time.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class PlayerDiedSignal : IoSignal
    {
        [Inject]
        public InjectionProxy<LevelStateController> LevelStateController { get; set; }

        protected override void DoDispatch()
        {
            
            LevelStateController.Proxy.PlayerKilled();
        }
    }
}
