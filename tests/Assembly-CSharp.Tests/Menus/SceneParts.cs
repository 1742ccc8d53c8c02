using System;
using System.Linq;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Input;
using Assets.Scripts.System.Services;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Assembly_CSharp.Tests.Menus
{
    /// <summary>
    /// What the game's scenes and prefabs carry and the build does not write: the splash scene's input rig, the ship
    /// prefabs, and the views of a loaded scene.
    /// </summary>
    internal static class SceneParts
    {
        /// <summary>
        /// The splash scene's event system with the game's input module, controller broker and back-button manager,
        /// kept for the run.
        /// </summary>
        public static void AddInput()
        {
            var input = new GameObject("Input");
            UnityEngine.Object.DontDestroyOnLoad(input);
            input.AddComponent<EventSystem>();
            input.AddComponent<InputController>();
            input.AddComponent<GameControllerInterfaceBroker>();
            input.AddComponent<InputManagerUiViewManager>();
        }

        /// <summary>
        /// The ship prefabs a level spawns, with the trigger their contacts are reported through, the dash trail the
        /// player carries and the cannons' projectiles.
        /// </summary>
        public static void AddShipPrefabs()
        {
            foreach (var spacecraft in GameBoot.Get<SpacecraftController>().GetAllSpacecrafts())
            {
                var name = string.IsNullOrEmpty(spacecraft.PrefabName) ? spacecraft.Name : spacecraft.PrefabName;
                var ship = StandInResources.CreatePrefab(name);
                ship.AddComponent<Rigidbody2D>();
                ship.AddComponent<PolygonCollider2D>();
                ship.AddComponent<CircleCollider2D>().isTrigger = true;
                ship.AddComponent<SpriteRenderer>();
                ship.AddComponent<Animator>();
                ship.AddComponent<SpacecraftView>();
                StandInResources.Register(Paths.PrefabResources.GetFolderForSpacecrafts(spacecraft.Type) + name, ship);
            }
            var dash = StandInResources.CreatePrefab("DashingFX");
            dash.AddComponent<TrailRenderer>().enabled = false;
            dash.AddComponent<DashingFxView>();
            StandInResources.Register("Misc/FX/DashingFX", dash);

            foreach (var weapon in GameBoot.Get<WeaponController>().GetAllWeapons().Where(w => w.Type == WeaponType.Cannon))
            {
                var shot = StandInResources.CreatePrefab(weapon.Projectile.Name);
                shot.AddComponent<Rigidbody2D>();
                shot.AddComponent<BoxCollider2D>().isTrigger = true;
                shot.AddComponent<SpriteRenderer>();
                shot.AddComponent<CannonView>();
                StandInResources.Register("Projectiles/Cannons/" + weapon.Projectile.Name, shot);
            }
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
