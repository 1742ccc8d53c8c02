/*
 * Fires a spawner once on request. It switches the AI manager on with FireSimple set for one
 * physics step, then switches both off and clears the configurations.
 */
using System.Collections;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class HoberMallowGenericSpawnerWeaponsModuleView : EnemyGenericWeaponsModuleView
    {
        /// <summary>
        /// Hides the inherited property so that the injected audio service is written through to
        /// it.
        /// </summary>
        [Inject]
        public new IAudioService AudioService
        {
            get { return base.AudioService; }
            set { base.AudioService = value; }
        }

        public void FireOnce(float delay = 0f)
        {
            StartCoroutine(FireCoroutine(delay));
        }

        protected IEnumerator FireCoroutine(float delay)
        {
            yield return new WaitForSeconds(delay);

            AiManager.IsEnabled = true;
            AiManager.FireSimple = true;
            yield return new WaitForFixedUpdate();
            AiManager.FireSimple = false;
            AiManager.IsEnabled = false;
            
            ClearConfigurations();
        }
    }
}
