using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System;
using Assets.Scripts.System.Behaviours.UI;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Input;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Services;
using Assembly_CSharp.Tests.Menus;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Assembly_CSharp.Tests.InLevel
{
    /// <summary>
    /// The way into a level as a player takes it: boot, a ship and its weapons picked on the selection screen,
    /// a node of the run map, then the Levels scene. Plays the part of the prefabs, clips and scene objects the
    /// level asks for.
    /// </summary>
    internal static class LevelRun
    {
        /// <summary>
        /// Boots and picks the ship and the weapons (indices into the offered lists, 0 being the empty slot) slot by slot.
        /// </summary>
        public static void ChooseShip(int ship, params int[] weapons)
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            RegisterClips();
            GameBoot.Load("SpacecraftSelectionMenu");
            var selection = GameBoot.Get<SelectionViewModel>();
            selection.Initialize();
            selection.SpacecraftSelected(selection.AvailableSpacecrafts[ship]);
            for (var i = 0; i < weapons.Length; i++)
            {
                selection.SelectedSlot = selection.WeaponSlots[i];
                selection.InstallWeapon(selection.AvailableWeapons[weapons[i]]);
            }
            selection.SelectionComplete();
            Engine.RunFrames(1);
            RegisterShipPrefabs();
        }

        /// <summary>
        /// Generates the run map, starts the first node that matches and loads the Levels scene, whose own
        /// objects are in place before its context starts.
        /// </summary>
        public static GameObject Enter(Func<LevelDetails, bool> node)
        {
            var levels = GameBoot.Get<LevelController>();
            levels.GenerateGraph();
            levels.GenerateLevel(levels.Map.First(p => node(p.Item)));
            GameBoot.Load("Levels", 0);
            BuildScene(GameObject.Find("Levels"));
            Engine.RunFrames(2);
            return GameObject.Find("Levels");
        }

        /// <summary>
        /// The Levels scene's own objects: the input module, the view that explodes and blinks the ships, the HUD
        /// canvas with the player's health bar (and the boss bar's prefab), and the sceneries view with one
        /// background layer and three props of the deep space scenery.
        /// </summary>
        private static void BuildScene(GameObject root)
        {
            var input = Child(root, "EventSystem");
            input.AddComponent<EventSystem>();
            input.AddComponent<InputController>();
            input.AddComponent<GameControllerInterfaceBroker>();

            Child(root, "Spacecraft Animations").AddComponent<SpacecraftAnimationView>();

            var hud = Child(root, "HUD");
            hud.AddComponent<Canvas>();
            var health = Child(hud, "Health");
            health.SetActive(false);
            health.AddComponent<RectTransform>();
            health.AddComponent<HealthBarDamageTakenBehaviour>().enabled = false;
            var container = Bar(health, "Container", 110f);
            container.AddComponent<HealthBarLowHealthBehaviour>().enabled = false;
            var bar = Bar(health, "Bar", 100f);
            bar.AddComponent<HealthBarHealingBehaviour>().enabled = false;
            var healthView = health.AddComponent<PlayerHealthView>();
            healthView.HealthContainer = container;
            healthView.HealthBar = bar;
            health.SetActive(true);
            hud.AddComponent<HUDView>().HealthGameObject = health;

            var boss = StandInResources.CreatePrefab("BossHealth");
            boss.AddComponent<Animator>();
            var bossBar = StandInResources.CreatePrefabChild(boss, "Bar");
            bossBar.AddComponent<RectTransform>().sizeDelta = new Vector2(400f, 20f);
            var bossView = boss.AddComponent<BossHealthView>();
            bossView.HealthBar = bossBar;
            bossView.TextGo = StandInResources.CreatePrefabChild(boss, "Name");
            bossView.TextGo.AddComponent<Text>();
            bossView.Icon_Left = StandInResources.CreatePrefabChild(boss, "Left");
            bossView.Icon_Right = StandInResources.CreatePrefabChild(boss, "Right");
            StandInResources.Register("Ui/Components/BossHealth", boss);

            var layer = StandInResources.CreatePrefab("Stars");
            layer.AddComponent<SpriteRenderer>().sprite = StandInResources.CreateSprite("Stars", new Vector2(30f, 10f));
            layer.AddComponent<BackgroundLayerView>().Speed = 2f;
            StandInResources.Register("Sceneries/DeepSpace/Backgrounds/Stars", layer);
            for (var i = 1; i <= 3; i++)
            {
                var prop = StandInResources.CreatePrefab("Planet" + i);
                prop.AddComponent<SpriteRenderer>().sprite = StandInResources.CreateSprite("Planet" + i, new Vector2(2f, 2f));
                prop.AddComponent<BackgroundComponentView>().Speed = 3f;
                StandInResources.Register("Sceneries/DeepSpace/Components/Planet" + i, prop);
            }
            Child(root, "Sceneries").AddComponent<SceneriesView>();
        }

        private static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        private static GameObject Bar(GameObject parent, string name, float width)
        {
            var bar = Child(parent, name);
            bar.AddComponent<RectTransform>().sizeDelta = new Vector2(width, 20f);
            bar.AddComponent<Image>();
            return bar;
        }

        /// <summary>
        /// What the level's context gives (the additive Consumables scene becomes the current context).
        /// </summary>
        public static T Get<T>()
        {
            return GameObject.Find("Levels").GetComponent<LevelsContext>().InjectionBinder.GetInstance<T>();
        }

        public static GameObject Player
        {
            get { return Get<SpacecraftMapper>().Player.gameObject; }
        }

        /// <summary>
        /// The level's own cleanup of its creators' prefab caches (its Cleanup state does the same), so the
        /// next test, on a reset engine, loads its prefabs afresh.
        /// </summary>
        public static void Leave()
        {
            if (StandInScenes.LoadedScenes.Contains("Levels"))
            {
                Get<GameObjectController>().CleanupPool();
            }
        }

        /// <summary>
        /// One clip per sound the level asks for, then the audio object enabled again so the service loads them.
        /// </summary>
        private static void RegisterClips()
        {
            var paths = new List<string> { "Backgrounds/Menus/Menu", "Backgrounds/InGame/DeepSpace", "Backgrounds/Bosses/HoberMallow" };
            paths.AddRange(Enum.GetNames(typeof(MiscSound)).Select(n => "Misc/" + n + "/" + n));
            paths.AddRange(Enum.GetNames(typeof(ExplosionType)).Select(n => "Explosions/" + n + "/1"));
            paths.AddRange(Enum.GetNames(typeof(WeaponType)).Concat(new[] { "Flame", "Vomit", "Nitro" }).Select(n => "Projectiles/" + n + "/1"));
            paths.AddRange(Enum.GetNames(typeof(SpacecraftType)).Select(n => "Player/Hit/" + n + "_1"));
            paths.AddRange(Enum.GetNames(typeof(UiSound)).Select(n => "Ui/" + n));
            foreach (var path in paths)
            {
                StandInResources.Register("Audio/" + path, StandInResources.CreateAudioClip(path.Substring(path.LastIndexOf('/') + 1)));
            }
            var audio = (AudioServiceView)AudioServiceView.Instance;
            audio.enabled = false;
            audio.enabled = true;
        }


        private static void RegisterShipPrefabs()
        {
            SceneParts.AddShipPrefabs();
            // In a level the ships also carry the trigger their contacts are reported through.
            foreach (var spacecraft in GameBoot.Get<SpacecraftController>().GetAllSpacecrafts())
            {
                var name = string.IsNullOrEmpty(spacecraft.PrefabName) ? spacecraft.Name : spacecraft.PrefabName;
                Resources.Load<GameObject>(Paths.PrefabResources.GetFolderForSpacecrafts(spacecraft.Type) + name)
                    .AddComponent<CircleCollider2D>().isTrigger = true;
            }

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
    }
}
