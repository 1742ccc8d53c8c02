// The engine player's part of the start: what a built game's scenes and prefabs would give the scripts. A scene is one
// root GameObject carrying the scene's context; the two utility prefabs MainDataContext loads when a scene runs alone are
// blank placeholders with only the components their users read. The analytics server is the loopback stand-in.
using System;
using System.Collections.Generic;
using Assets.Scripts.Scenes;
using Assets.Scripts.Scenes.Components.Consumable;
using Assets.Scripts.Scenes.Components.GameOver;
using Assets.Scripts.Scenes.Components.LevelEnd;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.MainMenu;
using Assets.Scripts.Scenes.Nightmare;
using Assets.Scripts.Scenes.Options;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu;
using Assets.Scripts.Scenes.SplashScreen.Contexts;
using Assets.Scripts.Scenes.StellarNet;
using Assets.Scripts.System;
using Assets.Scripts.Unity.Services;
using GameAnalyticsServer;
using UnityEngine;
using UnityEngine.StandIn;

namespace PlayerHost
{
    public static class GameHost
    {
        // The key pairs MainDataContext gives its two analytics clients.
        private static readonly Dictionary<string, string> AnalyticsKeys = new Dictionary<string, string>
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
        /// Prepares the engine to play the game: save folder, scene table, utility prefabs and the analytics server.
        /// </summary>
        public static void Prepare(string persistentDataPath)
        {
            global::System.IO.Directory.CreateDirectory(persistentDataPath);
            Engine.PersistentDataPath = persistentDataPath;
            RegisterScenes();
            RegisterUtilityPrefabs();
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
            // The first context holds the shared bindings for the whole run, as the splash scene's keep-alive
            // behaviour does in the game.
            if (context == typeof(SplashScreenRoot))
            {
                UnityEngine.Object.DontDestroyOnLoad(root);
            }
            root.AddComponent(context);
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
