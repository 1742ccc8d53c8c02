// The engine player's part of the start: what a built game's scenes and prefabs would give the scripts. A scene is one
// root GameObject carrying the scene's context; the splash scene's message box, the two utility prefabs MainDataContext
// loads when a scene runs alone and the audio clips are blank placeholders with only the components and names their
// users read. The analytics server is the loopback stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes;
using Assets.Scripts.Scenes.Components.Consumable;
using Assets.Scripts.Scenes.Components.GameOver;
using Assets.Scripts.Scenes.Components.LevelEnd;
using Assets.Scripts.Scenes.Components.MainData;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.MainMenu;
using Assets.Scripts.Scenes.Nightmare;
using Assets.Scripts.Scenes.Options;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu;
using Assets.Scripts.Scenes.SplashScreen.Contexts;
using Assets.Scripts.Scenes.StellarNet;
using Assets.Scripts.System;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using GameAnalyticsServer;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace PlayerHost
{
    public static class GameHost
    {
        // The key pairs MainDataContext gives its two analytics clients.
        public static readonly Dictionary<string, string> AnalyticsKeys = new Dictionary<string, string>
        {
            { "GAME_KEY_1_PLACEHOLDER", "SECRET_KEY_1_PLACEHOLDER" },
            { "GAME_KEY_2_PLACEHOLDER", "SECRET_KEY_2_PLACEHOLDER" }
        };

        private static readonly Dictionary<GameScenes, Type> Contexts = new Dictionary<GameScenes, Type>
        {
            { GameScenes.SplashScreen, typeof(SplashScreenRoot) },
            { GameScenes.MainMenu, typeof(MainMenuContext) },
            { GameScenes.Nightmare, typeof(NightmareContext) },
            { GameScenes.Levels, typeof(LevelsContext) },
            { GameScenes.SpacecraftSelectionMenu, typeof(SpacecraftSelectionMenuContext) },
            { GameScenes.Options, typeof(OptionsContext) },
            { GameScenes.StellarNet, typeof(StellarNetContext) },
            { GameScenes.GameOver, typeof(GameOverContext) },
            { GameScenes.LevelEnd, typeof(LevelEndContext) },
            { GameScenes.Consumables, typeof(ConsumablesContext) }
        };

        public static GameAnalyticsStandIn AnalyticsServer { get; private set; }

        /// <summary>
        /// Prepares the engine to play the game: save folder, scene table, utility prefabs, audio clips and the analytics
        /// server.
        /// </summary>
        public static void Prepare(string persistentDataPath)
        {
            global::System.IO.Directory.CreateDirectory(persistentDataPath);
            Engine.PersistentDataPath = persistentDataPath;
            RegisterScenes();
            RegisterUtilityPrefabs();
            RegisterAudioClips();
            StartAnalyticsServer();
        }

        public static void RegisterScenes()
        {
            foreach (var scene in Contexts)
            {
                var name = scene.Key.ToString();
                var context = scene.Value;
                StandInScenes.Register(name, () => BuildScene(name, context));
            }
            StandInScenes.SetFallback(name => BuildScene(name, typeof(ReusableUiContext)));
        }

        private static void BuildScene(string name, Type context)
        {
            var root = new GameObject(name);
            var view = root.AddComponent(context);
            // The first context holds the shared bindings for the whole run, as the splash scene's keep-alive
            // behaviour does in the game, and the message box milestone reporters show their messages in.
            if (context == typeof(SplashScreenRoot))
            {
                UnityEngine.Object.DontDestroyOnLoad(root);
                ((MainDataContext)view).MessageBox = CreateMessageBox(root);
            }
        }

        private static MessageBoxView CreateMessageBox(GameObject root)
        {
            var box = new GameObject("MessageBox");
            box.AddComponent<RectTransform>();
            box.transform.SetParent(root.transform, false);
            var messageBox = box.AddComponent<MessageBoxView>();
            messageBox.Title = new GameObject("Title").AddComponent<Text>();
            messageBox.Message = new GameObject("Message").AddComponent<Text>();
            return messageBox;
        }

        public static void RegisterUtilityPrefabs()
        {
            var audio = StandInResources.CreatePrefab("Audio");
            var audioView = audio.AddComponent<AudioServiceView>();
            audioView._bgAudio = audio.AddComponent<AudioSource>();
            audioView._sfxAudio = audio.AddComponent<AudioSource>();
            audioView._laserAudio = audio.AddComponent<AudioSource>();
            audioView._miscAndExplosionsAudio = audio.AddComponent<AudioSource>();
            StandInResources.Register("Utilities/Audio", audio);

            var camera = StandInResources.CreatePrefab("Main Camera");
            camera.AddComponent<Camera>();
            StandInResources.Register("Utilities/Main Camera", camera);
        }

        /// <summary>
        /// One blank clip for each sound AudioServiceView loads: the music of the menus, a level, a boss and the
        /// merchant, then the UI, misc, explosion, projectile and player-hit sounds.
        /// </summary>
        public static void RegisterAudioClips()
        {
            var clips = new List<string> { "Backgrounds/Menus/Menu", "Backgrounds/InGame/DeepSpace", "Backgrounds/Bosses/HoberMallow", "Backgrounds/Merchant/Merchant" };
            clips.AddRange(Enum.GetNames(typeof(UiSound)).Select(n => "Ui/" + n));
            clips.AddRange(Enum.GetNames(typeof(MiscSound)).Select(n => "Misc/" + n + "/" + n));
            clips.AddRange(Enum.GetNames(typeof(ExplosionType)).Select(n => "Explosions/" + n + "/1"));
            clips.AddRange(Enum.GetNames(typeof(WeaponType)).Concat(new[] { "Flame", "Vomit", "Nitro" }).Select(n => "Projectiles/" + n + "/1"));
            clips.AddRange(Enum.GetNames(typeof(SpacecraftType)).Select(n => "Player/Hit/" + n + "_1"));
            foreach (var clip in clips)
            {
                StandInResources.Register("Audio/" + clip, StandInResources.CreateAudioClip(clip.Substring(clip.LastIndexOf('/') + 1)));
            }
        }

        /// <summary>
        /// Starts the loopback analytics server once and points the game's analytics client at it.
        /// </summary>
        public static void StartAnalyticsServer()
        {
            if (AnalyticsServer == null)
            {
                AnalyticsServer = new GameAnalyticsStandIn(AnalyticsKeys);
            }
            Environment.SetEnvironmentVariable("GAMEANALYTICS_BASE_URL", AnalyticsServer.BaseAddress);
        }
    }
}
