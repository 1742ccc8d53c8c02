/*
 * Checks which clips AudioServiceView plays and on which of its sources. BootWithClips boots the
 * game, registers extra clips by resource path, disables and re-enables the service so it loads
 * them, and clears the recorded one-shots, so each test sees only its own sounds. The first test
 * steps the background music through menu, level, boss and merchant tracks and checks that a sound
 * which silences the music has the mute lifted after one engine step. The second checks the cannon
 * clip chosen for each weapon and the dropping of a UI sound repeated too soon.
 */
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Audio
{
    public class AudioServiceTests
    {
        /// <summary>
        /// Boots with more clips than the Player's one of each: the audio prefab loads them when it is enabled again.
        /// </summary>
        private static AudioServiceView BootWithClips(params string[] paths)
        {
            GameBoot.Start();
            foreach (var path in paths)
            {
                // The clip name is the last path segment; for example Audio/Projectiles/Cannon/2
                // gives 2, the name the assertions compare.
                StandInResources.Register(path, StandInResources.CreateAudioClip(path.Substring(path.LastIndexOf('/') + 1)));
            }
            var audio = (AudioServiceView)GameBoot.Get<IAudioService>();
            // Disabling and then enabling reruns the load done on enable, picking up the clips
            // just registered.
            audio.enabled = false;
            audio.enabled = true;
            // Drops the one-shots recorded during boot and the reload.
            StandInAudio.Clear();
            return audio;
        }

        [Fact]
        public void MenuLevelBossAndMerchantMusicAndGameSoundsPlayOnTheServiceSources()
        {
            var audio = BootWithClips("Audio/Backgrounds/InGame/Hive", "Audio/Backgrounds/Bosses/Bally", "Audio/Projectiles/Cannon/2");
            Assert.True(audio.IsUiAudioReady());
            Assert.Equal("Menu", audio._bgAudio.clip.name);

            audio.PlayInGameMusic(new LevelDetails { LevelType = LevelType.Regular, SceneryType = SceneryType.Hive });
            Assert.Equal("Hive", audio._bgAudio.clip.name);
            // Jupiter has no music of its own: deep space plays.
            audio.PlayInGameMusic(new LevelDetails { LevelType = LevelType.Regular, SceneryType = SceneryType.Jupiter });
            Assert.Equal("DeepSpace", audio._bgAudio.clip.name);
            audio.PlayBossMusic("Bally");
            Assert.Equal("Bally", audio._bgAudio.clip.name);
            audio.PlayMerchantMusic();
            Assert.Equal("Merchant", audio._bgAudio.clip.name);
            Assert.True(audio._bgAudio.isPlaying && audio._bgAudio.loop);

            audio.PlayUiSound(UiSound.Selected);
            audio.PlayPlayerWeaponFired(GameBoot.Get<WeaponController>().GetNewWeapon("Blaster Mk1"));
            audio.PlaySfxWithoutBackgroundMusic(MiscSound.LevelComplete);
            // The music is muted while the sound plays; after one engine step the mute is lifted.
            Assert.True(audio._bgAudio.mute);
            Engine.Step();

            Assert.False(audio._bgAudio.mute);
            Assert.Equal(new[] { "Selected", "2", "LevelComplete" }, StandInAudio.OneShots.Select(s => s.Clip.name));
            // UI and weapon sounds share the sfx source; the level-complete sound goes to the
            // misc-and-explosions source.
            Assert.Equal(new[] { audio._sfxAudio, audio._sfxAudio, audio._miscAndExplosionsAudio }, StandInAudio.OneShots.Select(s => s.Source));
        }

        [Fact]
        public void CannonClipsFollowDamageAndARepeatedUiSoundWaitsATenthOfASecond()
        {
            var audio = BootWithClips("Audio/Projectiles/Cannon/2", "Audio/Projectiles/Cannon/3");
            var weapons = GameBoot.Get<WeaponController>();

            // These three weapons are expected to give clips 1, 2 and 3, in that order.
            foreach (var cannon in new[] { "Blaster Mk1", "Scatter Mk1", "Blaster Mk2" })
            {
                audio.PlayPlayerWeaponFired(weapons.GetNewWeapon(cannon));
            }
            // Only an immediate repeat of the same sound is dropped: the second Ok is dropped, but
            // the Ok after Selected plays.
            audio.PlayUiSound(UiSound.Ok);
            audio.PlayUiSound(UiSound.Ok);
            audio.PlayUiSound(UiSound.Selected);
            audio.PlayUiSound(UiSound.Ok);
            // 0.15 s is past the tenth-of-a-second window, so the next Ok plays and the one right
            // after it is dropped.
            Engine.RunFor(0.15f);
            audio.PlayUiSound(UiSound.Ok);
            audio.PlayUiSound(UiSound.Ok);

            Assert.Equal(new[] { "1", "2", "3", "Ok", "Selected", "Ok", "Ok" }, StandInAudio.OneShots.Select(s => s.Clip.name));
        }
    }
}
