using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Input;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Services;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using Assembly_CSharp.Tests.Menus;
using UnityEngine.UI;

namespace Assembly_CSharp.Tests.Run
{
    /// <summary>
    /// The start of a run as a player takes it: boot, the run map scene, then the selection screen it opens.
    /// Plays the map scene's part (LevelGenerationView.Start, the background rings' prefab) and the
    /// selection pages' part (GameSetupController, SetupConfirmationDataTemplate); for a level, the splash
    /// scene's input rig, the audio clips, the ship and HUD prefabs and the Levels scene's HUD canvas.
    /// </summary>
    internal static class RunStart
    {
        public static LevelManagerViewModel OpenMap()
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            GameBoot.Load("Nightmare");
            return ShowMap();
        }


        /// <summary>
        /// What LevelGenerationView.Start does: the view model's start, the background's sceneries, the names.
        /// </summary>
        public static LevelManagerViewModel ShowMap()
        {
            var map = GameBoot.Get<LevelManagerViewModel>();
            map.Initialize();
            var circle = StandInResources.CreatePrefab("GraphBgCircle");
            circle.AddComponent<GraphCircleBackgroundView>();
            var background = new GameObject("Background").AddComponent<GraphBackgroundController>();
            background.transform.SetParent(GameObject.Find("Nightmare").transform);
            background.GraphBgCircle = circle;
            background.Initialize(map.LevelController.Map, map.LevelController.NrOfBosses);
            map.AddNames(map.LevelController.Map);
            Engine.RunFrames(1);
            return map;
        }

        /// <summary>
        /// The selection pages: the ship by name, then one offered weapon (index into the offer) per slot.
        /// </summary>
        public static SelectionViewModel Choose(string ship, params int[] weapons)
        {
            var selection = GameBoot.Get<SelectionViewModel>();
            selection.Initialize();
            selection.CurrentSelectedSpacecraft = selection.AvailableSpacecrafts.Single(s => s.Name == ship);
            selection.EnsureSpacecraft();
            for (var i = 0; i < weapons.Length; i++)
            {
                selection.SelectedSlot = selection.WeaponSlots[i];
                selection.InstallWeapon(selection.AvailableWeapons[weapons[i]]);
            }
            return selection;
        }

        /// <summary>
        /// The confirmation page's Ok.
        /// </summary>
        public static void Confirm(SelectionViewModel selection)
        {
            GameBoot.Get<LevelManagerViewModel>().IsGraphViewFocused = true;
            selection.SelectionComplete();
            Engine.RunFrames(1);
        }

        /// <summary>
        /// One clip for each sound the game plays, then the audio object enabled again so the service loads them.
        /// </summary>
        public static void AddClips()
        {
            var clips = new List<string> { "Backgrounds/Menus/Menu", "Backgrounds/InGame/DeepSpace", "Backgrounds/Bosses/HoberMallow", "Backgrounds/Merchant/Merchant" };
            clips.AddRange(Enum.GetNames(typeof(MiscSound)).Select(n => "Misc/" + n + "/" + n));
            clips.AddRange(Enum.GetNames(typeof(ExplosionType)).Select(n => "Explosions/" + n + "/1"));
            clips.AddRange(Enum.GetNames(typeof(WeaponType)).Concat(new[] { "Flame", "Vomit", "Nitro" }).Select(n => "Projectiles/" + n + "/1"));
            clips.AddRange(Enum.GetNames(typeof(SpacecraftType)).Select(n => "Player/Hit/" + n + "_1"));
            clips.AddRange(Enum.GetNames(typeof(UiSound)).Select(n => "Ui/" + n));
            foreach (var clip in clips)
            {
                StandInResources.Register("Audio/" + clip, StandInResources.CreateAudioClip(clip.Substring(clip.LastIndexOf('/') + 1)));
            }
            var audio = (AudioServiceView)GameBoot.Get<IAudioService>();
            audio.enabled = false;
            audio.enabled = true;
        }

        /// <summary>
        /// What a level needs from the build's prefabs, clips and the splash scene's input rig.
        /// </summary>
        public static void AddLevelParts()
        {
            var input = new GameObject("Input");
            UnityEngine.Object.DontDestroyOnLoad(input);
            input.AddComponent<EventSystem>();
            input.AddComponent<InputController>();
            input.AddComponent<GameControllerInterfaceBroker>();

            AddClips();

            SceneParts.AddShipPrefabs();

            var bar = StandInResources.CreatePrefab("SpacecraftFactoryHealth");
            bar.AddComponent<RectTransform>();
            bar.AddComponent<Animator>();
            var view = bar.AddComponent<SpacecraftFactoryHealthView>();
            view.HealthBar = StandInResources.CreatePrefabChild(bar, "Bar");
            view.HealthBar.AddComponent<RectTransform>();
            view.TextGo = StandInResources.CreatePrefabChild(bar, "Name");
            view.TextGo.AddComponent<Text>();
            view.KillCountGo = StandInResources.CreatePrefabChild(bar, "Kills");
            view.KillCountGo.AddComponent<Text>();
            StandInResources.Register("Ui/Components/SpacecraftFactoryHealth", bar);
        }

        /// <summary>
        /// Picks the node on the map; once the Levels scene is loaded, its HUD canvas is in place before its
        /// context starts the level.
        /// </summary>
        public static LevelsContext EnterLevel(LevelManagerViewModel map, GraphPoint<LevelDetails> node)
        {
            map.StartLevel(node);
            Engine.Step();
            var root = GameObject.Find("Levels");
            var hud = new GameObject("HUD");
            hud.AddComponent<RectTransform>();
            hud.AddComponent<Canvas>();
            hud.transform.SetParent(root.transform);
            var level = root.GetComponent<LevelsContext>();
            Engine.Step();
            Engine.RunUntil(() => level.InjectionBinder.GetInstance<LevelStateController>().CurrentState != LevelState.None, 60);
            return level;
        }

        /// <summary>
        /// A lethal hit on an enemy, as the collision handlers report it.
        /// </summary>
        public static void Destroy(LevelsContext level, Spacecraft enemy, bool byPlayer = true)
        {
            level.InjectionBinder.GetInstance<EnemyTookDamageSignal>().Dispatch(new DamageInfo { Target = enemy, Damage = enemy.Health + 1 }, byPlayer);
        }

        /// <summary>
        /// The enemies on screen, waiting for the next wave when none is.
        /// </summary>
        public static List<Spacecraft> Enemies(LevelsContext level)
        {
            var waves = level.InjectionBinder.GetInstance<WaveController>();
            Engine.RunUntil(() => waves.GetCurrentSpacecrafts().Any(), 600);
            return waves.GetCurrentSpacecrafts().ToList();
        }

        /// <summary>
        /// A panel of a loaded scene with its button, as the scene holds it.
        /// </summary>
        public static T Panel<T>(string scene) where T : Component
        {
            var panel = new GameObject(typeof(T).Name);
            panel.transform.SetParent(GameObject.Find(scene).transform);
            var button = new GameObject("Button");
            button.transform.SetParent(panel.transform);
            button.AddComponent<EventTrigger>();
            button.AddComponent<Button>();
            return panel.AddComponent<T>();
        }
    }
}
