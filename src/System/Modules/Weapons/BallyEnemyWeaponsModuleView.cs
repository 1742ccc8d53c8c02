/*
 * Plays a sound each time the module fires while enabled. It uses this object's hash code as the
 * unique key, so each instance controls its own playback.
 */
using Assets.Scripts.System.Services;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class BallyEnemyWeaponsModuleView : ControlledEnemyWeaponsModuleView
    {
        public IAudioService AudioService { get; set; }

        public MiscSound Sound { get; set; }

        public UniqueAudioConfig UniqueAudioConfig { get; set; }

        protected override void Start()
        {
            base.Start();
            // If no configuration was set beforehand, a non-looping one is used.
            UniqueAudioConfig = UniqueAudioConfig ?? new UniqueAudioConfig() {Loop = false};
        }

        protected override void OnFireWeapon()
        {
            if (IsEnabled)
                AudioService.PlayUnique(Sound, GetHashCode().ToString(), UniqueAudioConfig);
        }
    }
}
