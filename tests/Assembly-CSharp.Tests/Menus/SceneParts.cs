using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Input;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Assembly_CSharp.Tests.Menus
{
    /// <summary>
    /// What the game's scenes, prefabs and clips carry and the build does not write: the splash scene's input rig,
    /// the sounds, the ship prefabs, and the views of a loaded scene.
    /// </summary>
    internal static class SceneParts
    {
        /// <summary>
        /// Event system with the game's input module, controller broker and back-button manager, kept for the run.
        /// </summary>
        public static void AddInput()
        {
            // As in a new process: no input module yet, and only this boot's remapper listens for the input interface.
            var changed = typeof(InputController).GetField("ActiveInterfaceChanged", BindingFlags.NonPublic | BindingFlags.Static);
            var remap = GameBoot.Get<InputRemapController>();
            var listeners = ((Action)changed.GetValue(null))?.GetInvocationList().Where(d => d.Target == remap).ToArray();
            changed.SetValue(null, listeners == null ? null : Delegate.Combine(listeners));
            typeof(InputController).GetField("Self", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var input = new GameObject("Input");
            UnityEngine.Object.DontDestroyOnLoad(input);
            input.AddComponent<EventSystem>();
            input.AddComponent<InputController>();
            input.AddComponent<GameControllerInterfaceBroker>();
            input.AddComponent<InputManagerUiViewManager>();
        }

        /// <summary>
        /// One clip for each sound the menus and a level play; the audio service loads them when it is enabled again.
        /// </summary>
        public static AudioServiceView AddAudio()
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
            var audio = (AudioServiceView)GameBoot.Get<IAudioService>();
            audio.enabled = false;
            audio.enabled = true;
            // Only the boot's complaint about the clips that were missing then.
            GameBoot.Errors.Clear();
            return audio;
        }

        /// <summary>
        /// The ship prefabs a level spawns and the dash trail the player carries.
        /// </summary>
        public static void AddShipPrefabs()
        {
            foreach (var spacecraft in GameBoot.Get<SpacecraftController>().GetAllSpacecrafts())
            {
                var name = string.IsNullOrEmpty(spacecraft.PrefabName) ? spacecraft.Name : spacecraft.PrefabName;
                var ship = StandInResources.CreatePrefab(name);
                ship.AddComponent<Rigidbody2D>();
                ship.AddComponent<PolygonCollider2D>();
                ship.AddComponent<SpriteRenderer>();
                ship.AddComponent<Animator>();
                ship.AddComponent<SpacecraftView>();
                StandInResources.Register(Paths.PrefabResources.GetFolderForSpacecrafts(spacecraft.Type) + name, ship);
            }
            var dash = StandInResources.CreatePrefab("DashingFX");
            dash.AddComponent<TrailRenderer>().enabled = false;
            dash.AddComponent<DashingFxView>();
            StandInResources.Register("Misc/FX/DashingFX", dash);
        }

        /// <summary>
        /// A view in a loaded scene (by default the one whose context is current); its fields are filled before it
        /// wakes, as a scene's are.
        /// </summary>
        public static T AddView<T>(Action<T, Transform> fill = null, string scene = null) where T : Component
        {
            return (T)AddView(typeof(T), v => fill?.Invoke((T)v, v.transform), scene);
        }

        public static Component AddView(Type type, Action<Component> fill, string scene = null)
        {
            var go = new GameObject(type.Name);
            go.SetActive(false);
            go.transform.SetParent(scene == null ? ContextManager.Instance.CurrentContext.transform : GameObject.Find(scene).transform);
            var view = go.AddComponent(type);
            fill(view);
            go.SetActive(true);
            return view;
        }

        /// <summary>
        /// A key pressed for one frame and released the next.
        /// </summary>
        public static void Press(KeyCode key)
        {
            StandInInput.Hold(key);
            Engine.RunFrames(1);
            StandInInput.Release(key);
            Engine.RunFrames(2);
        }

        public static Button Button(Transform parent, string name)
        {
            var go = Child(parent, name);
            go.AddComponent<EventTrigger>();
            var button = go.AddComponent<Button>();
            Child(go.transform, name + " label").AddComponent<Text>();
            return button;
        }

        public static GameObject Child(Transform parent, string name)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent);
            go.AddComponent<RectTransform>();
            return go;
        }
    }
}
