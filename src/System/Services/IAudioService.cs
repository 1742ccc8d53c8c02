/*
 * Game audio contract: weapon, hit and explosion effects; music for levels, menus, bosses and the
 * merchant; UI sounds that can be switched on and off; and keyed unique sounds.
 */
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;

namespace Assets.Scripts.System.Services
{
    public interface IAudioService
    {
        /// <summary>
        /// Player-specific counterpart of PlayWeaponFired; both take a Weapon.
        /// </summary>
        void PlayPlayerWeaponFired(Weapon weapon);
        void PlayExplosion(ExplosionType type);
        void PlayPlayerHit(Spacecraft s);
        void PlayInGameMusic(LevelDetails d);
        void PlayMenuMusic();
        void PlayUiSound(UiSound sound);
        void EnableUiSounds();
        void DisableUiSounds();
        void DisableBackgroundMusic();
        void PlaySfxWithoutBackgroundMusic(MiscSound sound);
        void PlayBossMusic(string bossName);
        void PlayWeaponFired(Weapon w);
        void PlayMiscSound(MiscSound sound);
        void StartLaser(Weapon w);
        void StopLaser();
        /// <summary>
        /// The optional key and config default to null; StopUnique takes the same sound and
        /// optional key, while CleanupUnique takes no arguments.
        /// </summary>
        void PlayUnique(MiscSound sound, string key = null, UniqueAudioConfig config=null);
        void StopUnique(MiscSound sound, string key = null);
        void CleanupUnique();
        void ResumeBackgroundMusic();
        void PlayMerchantMusic();
    }
}
