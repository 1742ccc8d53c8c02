/*
 * Base state for the boss's weapon patterns. Initialize stores the boss model and its weapons
 * module view, which derived states use, so it must run before Activate. Activate returns the
 * coroutine that plays the pattern.
 */
using System.Collections;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public abstract class GilgameshWeaponModuleState
    {
        protected Assets.Scripts.System.Models.Bosses.Gilgamesh Gilgamesh;
        protected GilgameshWeaponsModuleView WeaponsModuleView;
        
        public abstract IEnumerator Activate();
        
        public virtual void Initialize(Assets.Scripts.System.Models.Bosses.Gilgamesh gilgamesh, GilgameshWeaponsModuleView weaponsModuleView)
        {
            Gilgamesh = gilgamesh;
            WeaponsModuleView = weaponsModuleView;
        }
        
        /// <summary>
        /// Empty hook; the laser states override it to stop their lasers.
        /// </summary>
        public virtual void OnDestroy()
        {
        }
        
        /// <summary>
        /// Plays the sound through PlayUnique, passing null as the second argument and forwarding
        /// the optional config.
        /// </summary>
        public virtual void OnFiringAudio(IAudioService audioService, MiscSound miscSound, UniqueAudioConfig config = null)
        {
            audioService.PlayUnique(miscSound, null, config);
        }
    }
}
