/*
 * Central audio player, built as a mediated view that also exposes itself as a static
 * IAudioService. On enable it loads the clip groups from Resources into collections keyed by enum
 * or folder names, then starts menu music. Play requests pick a clip within a group by random
 * number, by an object's hash, or by bucketing a stat such as damage. They then route the clip to
 * one of four AudioSources: background, effects, looping laser, or misc/explosions. The effects
 * and misc channels each skip a repeat of the same clip within 0.1 seconds, and Update undoes the
 * background mute set for a misc sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Audio;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.Unity.Services
{
    public class AudioServiceView : View, IAudioService
    {
        private const string BossesBgs = "Bosses";
        private const string MenusBgs = "Menus";
        private const string InGameBgs = "InGame";
        private const string Merchant = "Merchant";
        private const string WeaponsSfx = "Weapons";

        /// <summary>
        /// Clip collections filled by the Load methods; code below reads a group's Count through
        /// the indexer and fetches a clip by group key and clip name.
        /// </summary>
        private AudioCollection _backgrounds;
        private AudioCollection _explosions;
        private AudioCollection _misc;
        private AudioCollection _weapons;
        private AudioCollection _player;
        /// <summary>
        /// UI clips keyed by asset name, so each UiSound value must match a file name under
        /// Audio/Ui.
        /// </summary>
        private Dictionary<string, AudioClip> _uiSounds;
        public AudioSource _bgAudio;
        public AudioSource _sfxAudio;
        public AudioSource _laserAudio;
        public AudioSource _miscAndExplosionsAudio;
        /// <summary>
        /// Holds one AudioSource per PlayUnique key, created on first use and reused afterwards.
        /// </summary>
        public readonly Dictionary<string,AudioSource> _uniquePlayersContainer = new Dictionary<string, AudioSource>();
        private bool _muteBgMusic;
        /// <summary>
        /// Repeat guards: the last clip played and the time before which that same clip is skipped.
        /// The plain pair serves _sfxAudio and the Special pair serves _miscAndExplosionsAudio.
        /// </summary>
        private float _nextTimeToPlaySfx;
        private AudioClip _lastClip;
        private float _nextTimeToPlaySfxSpecial;
        private AudioClip _lastClipSpecial;

        /// <summary>
        /// Assigned in Start, which runs after OnEnable, so it is still null while the first menu
        /// music starts.
        /// </summary>
        public static IAudioService Instance { get; private set; }

        [Inject]
        public MetadataController MetadataController { get; set; }

        /// <summary>
        /// Loading must run before PlayMenuMusic because that call reads the Menus group. The whole
        /// sequence repeats on every enable and rebuilds each collection.
        /// </summary>
        private void OnEnable()
        {
            LoadUi();
            LoadBackgrounds();
            LoadWeapons();
            LoadPlayer();
            LoadExplosions();
            LoadMisc();
            PlayMenuMusic();
        }

        protected override void Start()
        {
            base.Start();
            Instance = this;
        }

        private void LoadMisc()
        {
            _misc = new AudioCollection();
            // Each MiscSound name is both the group key and the folder under Audio/Misc, so a new
            // enum value needs a matching folder.
            foreach (var value in Enum.GetValues(typeof(MiscSound)).Cast<MiscSound>().Select(t => t.ToString()))
                _misc.AddAll(value, "Audio/Misc/" + value);
        }

        private void LoadUi()
        {
            var uiSounds = Resources.LoadAll<AudioClip>("Audio/Ui/");
            _uiSounds = uiSounds.ToDictionary(a => a.name, a => a);
        }

        private void LoadWeapons()
        {
            // Subtypes, types and the Weapons group share one collection, so their names must not
            // collide.
            _weapons = new AudioCollection();
            _weapons.AddAll(WeaponSubType.Flame.ToString(), "Audio/Projectiles/" + WeaponSubType.Flame);
            _weapons.AddAll(WeaponSubType.Vomit.ToString(), "Audio/Projectiles/" + WeaponSubType.Vomit);
            _weapons.AddAll(WeaponSubType.Nitro.ToString(), "Audio/Projectiles/" + WeaponSubType.Nitro);
            _weapons.AddAll(WeaponType.Cannon.ToString(), "Audio/Projectiles/" + WeaponType.Cannon);
            _weapons.AddAll(WeaponType.Grenade.ToString(), "Audio/Projectiles/" + WeaponType.Grenade);
            _weapons.AddAll(WeaponType.Laser.ToString(), "Audio/Projectiles/" + WeaponType.Laser);
            _weapons.AddAll(WeaponType.Missile.ToString(), "Audio/Projectiles/" + WeaponType.Missile);
            _weapons.AddAll(WeaponType.SpawnerGrenade.ToString(), "Audio/Projectiles/" + WeaponType.SpawnerGrenade);
            _weapons.AddAll(WeaponType.Mine.ToString(), "Audio/Projectiles/" + WeaponType.Mine);
            _weapons.AddAll(WeaponsSfx, "Audio/Projectiles/" + WeaponsSfx);
        }

        private void LoadBackgrounds()
        {
            _backgrounds = new AudioCollection();
            _backgrounds.AddAll(MenusBgs, "Audio/Backgrounds/Menus");
            _backgrounds.AddAll(InGameBgs, "Audio/Backgrounds/InGame");
            _backgrounds.AddAll(BossesBgs, "Audio/Backgrounds/Bosses");
            _backgrounds.AddAll(Merchant, "Audio/Backgrounds/Merchant");
        }

        private void LoadPlayer()
        {
            _player = new AudioCollection();
            var clips = Resources.LoadAll<AudioClip>("Audio/Player/Hit");
            // Clips are grouped by the text before the first underscore, so Fighter_2 goes into
            // group Fighter. A name without an underscore makes Substring throw, because IndexOf
            // returns -1.
            foreach (var clipGroup in clips.GroupBy(c => c.name.Substring(0, c.name.IndexOf("_"))))
                _player.Add(clipGroup.Key, clipGroup);
        }

        private void LoadExplosions()
        {
            _explosions = new AudioCollection();
            foreach (var value in Enum.GetValues(typeof(ExplosionType)).Cast<ExplosionType>().Select(t => t.ToString()))
                _explosions.AddAll(value, "Audio/Explosions/" + value);
        }

        public void PlayPlayerWeaponFired(Weapon weapon)
        {
            // Counts the clips under the weapon type key; subtype clips are counted in their own
            // group.
            var nrOfSfx = _weapons[weapon.Type.ToString()].Count;
            // Flame, Vomit and Nitro resolve here and play through the guarded effects channel.
            // Every other subtype returns null and falls through to selection by type.
            var clipName = GetClipNameForWeaponSubType(weapon);
            if (clipName != null)
            {
                PlaySfx(_weapons.GetWithName(weapon.SubType.ToString(), clipName));
                return;
            }

            // Type-based clips play with PlayOneShot directly, bypassing the repeat guard. Laser
            // returns null after starting its loop, so nothing plays here for it.
            clipName = GetClipForWeaponType(weapon, nrOfSfx);
            if (clipName != null)
                _sfxAudio.PlayOneShot(_weapons.GetWithName(weapon.Type.ToString(), clipName));
        }

        private string GetClipNameForWeaponSubType(Weapon weapon)
        {
            switch (weapon.SubType)
            {
                case WeaponSubType.Vomit:
                case WeaponSubType.Flame:
                case WeaponSubType.Nitro:
                    // Range's upper bound is exclusive for ints, so this picks a clip named 1
                    // through the subtype group's clip count.
                    return UnityEngine.Random.Range(1, _weapons[weapon.SubType.ToString()].Count + 1).ToString();
                default:
                    return null;
            }
        }

        private string GetClipForWeaponType(Weapon weapon, int nrOfSfx)
        {
            switch (weapon.Type)
            {
                case WeaponType.Laser:
                    StartLaser(weapon);
                    return null;
                case WeaponType.Cannon:
                    // Cannon and Grenade pick by damage and Missile by speed. Any other type
                    // hashes the weapon name, so a given weapon keeps the same clip within a run.
                    return GetClipNameOnInterval(weapon.Projectile.Damage, nrOfSfx);
                case WeaponType.Grenade:
                    return GetClipNameOnInterval(weapon.Projectile.Damage, nrOfSfx);
                case WeaponType.Missile:
                    return GetClipNameOnInterval(weapon.Projectile.Speed, nrOfSfx);
                default:
                    return GetRandomValidSfxName(weapon.Name, nrOfSfx);
            }
        }

        public void PlayExplosion(ExplosionType type)
        {
            var key = type.ToString();
            // Hashing DateTime.Now lets the chosen clip vary with the current time.
            PlayExplosionOrMisc(_explosions.GetWithName(key, GetRandomValidSfxName(DateTime.Now, _explosions[key].Count)));
        }

        public void PlayPlayerHit(Spacecraft s)
        {
            // Clip names follow the pattern Type_n, where n runs from 1 to the group size and is
            // chosen by hashing the spacecraft name. Hit sounds skip the repeat guard.
            var clip = _player.GetWithName(s.Type.ToString(), 
                                           $"{s.Type}_{GetRandomValidSfxName(s.Name, _player[s.Type.ToString()].Count)}");
            _sfxAudio.PlayOneShot(clip);
        }

        public void PlayInGameMusic(LevelDetails d)
        {
            // Boss and final levels return without changing the music.
            if (d.IsBossOrFinal)
                return;

            var bg = _backgrounds.GetWithNameIfExists(InGameBgs, d.SceneryType.ToString(), SceneryType.DeepSpace.ToString());
            SetBackgroundMusic(bg);
        }

        public void PlayMerchantMusic()
        {
            SetBackgroundMusic(_backgrounds.GetRandom(Merchant));
        }

        public void PlayMenuMusic()
        {
            SetBackgroundMusic(_backgrounds.GetRandom(MenusBgs));
        }

        public void PlayUiSound(UiSound sound)
        {
            PlaySfx(_uiSounds[sound.ToString()]);
        }

        public void DisableUiSounds()
        {
            _sfxAudio.mute = true;
        }

        public void DisableBackgroundMusic()
        {
            _bgAudio.Stop();
        }

        public void PlaySfxWithoutBackgroundMusic(MiscSound sound)
        {
            // Sets both the mute and the flag that Update checks, so background music resumes once
            // the misc channel falls silent.
            _bgAudio.mute = _muteBgMusic = true;
            PlayMiscSound(sound);
        }

        public void EnableUiSounds()
        {
            _sfxAudio.mute = false;
        }

        public void PlayBossMusic(string bossName)
        {
            SetBackgroundMusic(_backgrounds.GetWithNameIfExists(BossesBgs, bossName, "HoberMallow"));
        }

        public void PlayWeaponFired(Weapon w)
        {
            // Looks up the Weapons group by weapon name, so each weapon routed here needs a clip
            // with exactly that name.
            PlaySfx(_weapons.GetWithName(WeaponsSfx, w.Name));
        }

        public void PlayMiscSound(MiscSound sound)
        {
            var key = sound.ToString();
            // Misc clips are named after their own group key.
            var sfx = _misc.GetWithName(key, key);
            PlayExplosionOrMisc(sfx);
        }

        private void PlaySfx(AudioClip c)
        {
            PlaySoundRegardingLastPlayed(c, _sfxAudio, ref _lastClip, ref _nextTimeToPlaySfx);
        }

        private void PlayExplosionOrMisc(AudioClip c)
        {
            PlaySoundRegardingLastPlayed(c, _miscAndExplosionsAudio, ref _lastClipSpecial, ref _nextTimeToPlaySfxSpecial);
        }

        /// <summary>
        /// Skips only the same clip on the same channel within 0.1 seconds of its last start; a
        /// different clip plays at once and restarts the window. The same explosion requested at
        /// 5.00 and 5.05 plays once, but at 5.00 and 5.12 it plays twice.
        /// </summary>
        public void PlaySoundRegardingLastPlayed(AudioClip c, AudioSource sfxAudio, ref AudioClip lastClip, ref float nextTimeToPlaySfx)
        {
            if (lastClip != null && lastClip == c && Time.time < nextTimeToPlaySfx)
                return;

            lastClip = c;
            sfxAudio.PlayOneShot(c);
            nextTimeToPlaySfx = Time.time + 0.1f;
        }

        /// <summary>
        /// The clip is chosen by projectile width, bucketed like damage, and loops on its own
        /// source until StopLaser. A new call replaces the clip and restarts playback.
        /// </summary>
        public void StartLaser(Weapon w)
        {
            if (w.Type != WeaponType.Laser)
                return;

            var nrOfSfx = _weapons[w.Type.ToString()].Count;
            var clipName = GetClipNameOnInterval(w.Projectile.Width, nrOfSfx);
            _laserAudio.loop = true;
            _laserAudio.clip = _weapons.GetWithName(w.Type.ToString(), clipName);
            _laserAudio.Play();
        }

        public void StopLaser()
        {
            if (_laserAudio)
                _laserAudio.Stop();
        }

        /// <summary>
        /// The key defaults to the sound name; passing s lets several sources play the same sound
        /// independently.
        /// </summary>
        public void PlayUnique(MiscSound sound, string s = null, UniqueAudioConfig config=null)
        {
            s = s ?? sound.ToString();
            if(!_uniquePlayersContainer.ContainsKey(s))
            {
                AudioSource source;
                if(config!=null && config.SourceGameObject!=null)
                {
                    source = config.SourceGameObject.AddComponent<AudioSource>();
                }
                else
                {
                    source = gameObject.AddComponent<AudioSource>();
                }
                // Volume is copied from the effects source only when the source is created, so
                // later volume changes don't reach existing unique sources.
                source.volume = _sfxAudio.volume;
                _uniquePlayersContainer.Add(s, source);
            }

            var audioPlayer = _uniquePlayersContainer[s];
            // Stopping first means a key never layers over itself.
            audioPlayer.Stop();

            var key = sound.ToString();
            var clip = _misc.GetWithName(key, key);

            // With a config, the clip plays through Play with the given loop and pitch. Without
            // one, PlayOneShot is used, though loop and pitch set by an earlier configured call
            // stay on the source.
            if (config != null)
            {
                audioPlayer.loop = config.Loop;
                audioPlayer.pitch = config.Pitch;
                audioPlayer.clip = clip;
                audioPlayer.Play();
            }
            else
                audioPlayer.PlayOneShot(clip);
        }

        public void StopUnique(MiscSound sound, string s = null)
        {
            s = s ?? sound.ToString();
            if (_uniquePlayersContainer.ContainsKey(s))
                _uniquePlayersContainer[s].Stop();
        }

        /// <summary>
        /// Exceptions from stopping are swallowed so that clearing still runs. Clearing only drops
        /// the references: the AudioSource components stay on their GameObjects, so the next
        /// PlayUnique for a key adds another.
        /// </summary>
        public void CleanupUnique()
        {
            try
            {
                StopLaser();

                foreach (var kvp in _uniquePlayersContainer)
                    if (kvp.Value != null)
                        kvp.Value.Stop();
            }
            catch (Exception e)
            {

            }

            try
            {
                _uniquePlayersContainer.Clear();
            }
            catch (Exception e)
            {
            }
        }

        public void ResumeBackgroundMusic()
        {
            if(!_bgAudio)
                return;

            // Acts only while background is muted; Play then restarts the clip from its start.
            if (!_bgAudio.mute)
                return;

            _bgAudio.mute = false;
            _bgAudio.Play();
        }

        public void SetBackgroundMusic(AudioClip c)
        {
            // Play is called even when the clip is unchanged, so the track restarts.
            _bgAudio.clip = c;
            _bgAudio.loop = true;
            _bgAudio.Play();
        }

        private string GetIntString(float value)
        {
            // Rounds half away from zero; GetClipNameOnInterval passes an int, so the value comes
            // back unchanged there.
            return ((int)Math.Round(value, MidpointRounding.AwayFromZero)).ToString();
        }

        /// <summary>
        /// Buckets a stat into a clip number from 1 to nrOfElements, which must be positive. With
        /// damage 25 and 4 clips, 25/4 = 6, clamped to 4; damage 3 gives 0, raised to 1.
        /// </summary>
        private string GetClipNameOnInterval(float value, int nrOfElements)
        {
            var interval = (int)value / nrOfElements;
            interval = Math.Min(interval, nrOfElements);
            interval = Math.Max(1, interval);

            return GetIntString(interval);
        }

        private static string GetRandomValidSfxName(object obj, int nrOfSfx)
        {
            // The result is fixed for a given hash: hash -7 with 3 clips gives 7 % 3 + 1 = "2".
            return (Math.Abs(obj.GetHashCode()) % nrOfSfx + 1).ToString();
        }

        /// <summary>
        /// Restores background music after PlaySfxWithoutBackgroundMusic once the misc channel
        /// stops, then clears the flag. If background was already unmuted elsewhere, the flag stays
        /// set and nothing happens.
        /// </summary>
        private void Update()
        {
            if(!_muteBgMusic)
                return;

            if (_miscAndExplosionsAudio.isPlaying)
                return;

            if (!_bgAudio.mute)
                return;

            _bgAudio.mute = _muteBgMusic = false;
            _bgAudio.Play();
        }

        public bool IsUiAudioReady()
        {
            // True only when every menu background clip and every UI clip has finished loading.
            return _backgrounds[MenusBgs].All(mbg => mbg.loadState == AudioDataLoadState.Loaded) &&
                   _uiSounds.All(ui => ui.Value.loadState == AudioDataLoadState.Loaded);
        }
    }
}
