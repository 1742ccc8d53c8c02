using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Views.Services;
using Assets.Scripts.Scenes.Components.MainData;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.MainMenu.Views;
using Assets.Scripts.System.Controllers;
using PlayerHost;
using strange.extensions.injector.impl;
using UnityEngine;
using UnityEngine.StandIn;

namespace Assembly_CSharp.Tests
{
    /// <summary>
    /// Starts the game on the engine stand-in as stubs/Player does: a clean engine, a new save folder, the Player's
    /// scene table, utility prefabs and clips, then the splash scene, whose context boots the shared bindings.
    /// </summary>
    public static class GameBoot
    {
        public static readonly List<string> Errors = new List<string>();

        public static string SaveFolder { get; private set; }

        public static void Start(string saveFolder = null)
        {
            Engine.Reset();
            Engine.RethrowExceptions = false;
            CrossContextStore.Reset();
            // The first context of the process does the shared bindings; each test is a new process start.
            typeof(MainDataContext).GetField("_initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            // Views of the previous run are gone without their OnDestroy; their language handlers go with them, and
            // the other statics a new process starts without.
            typeof(ResourceManager).GetField("LanguageChanged", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ResourceManager.Instance, null);
            ResourceManager.Instance.SetCurrentLanguage(Languages.English);
            typeof(InputController).GetField("Self", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(InputController).GetField("ActiveInterfaceChanged", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(MainMenuView).GetField("_showedLang", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            LevelController.NextLevelConfiguration = null;
            UiViewManager.ViewManager = null;
            Errors.Clear();
            Application.logMessageReceived += (condition, stackTrace, type) =>
            {
                if (type == LogType.Exception || type == LogType.Error)
                {
                    Errors.Add(condition);
                }
            };
            SaveFolder = saveFolder ?? Directory.CreateTempSubdirectory().FullName + Path.DirectorySeparatorChar;
            GameHost.Prepare(SaveFolder);
            StandInScenes.Load("SplashScreen");
            Engine.RunFrames(2);
        }

        /// <summary>
        /// What the current context's binder gives, as the game's own [Inject] would.
        /// </summary>
        public static T Get<T>()
        {
            return ContextManager.Instance.CurrentContext.InjectionBinder.GetInstance<T>();
        }

        /// <summary>
        /// Loads a scene as the game's navigation does and runs a few frames.
        /// </summary>
        public static void Load(string scene, int frames = 2)
        {
            StandInScenes.Load(scene);
            Engine.RunFrames(frames);
        }

        /// <summary>
        /// Waits up to ten seconds for what arrives off the frame loop, such as the analytics server's requests.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(10))
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
