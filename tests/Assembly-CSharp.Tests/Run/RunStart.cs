using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Sceneries;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Ui;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Behaviours.UI;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using Assembly_CSharp.Tests.Menus;
using UnityEngine.UI;

namespace Assembly_CSharp.Tests.Run
{
    /// <summary>
    /// A run as a player takes it: boot, the run map scene, the selection screen it opens, then a node of the map
    /// and its Levels scene. Plays the map scene's part (LevelGenerationView.Start, the background rings' prefab),
    /// the selection pages' part (GameSetupController, SetupConfirmationDataTemplate) and, for a level, the splash
    /// scene's input rig, the ship, HUD and scenery prefabs and the Levels scene's own objects.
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
            var ring = circle.AddComponent<GraphCircleBackgroundView>();
            ring.MainTransform = circle.AddComponent<RectTransform>();
            circle.AddComponent<Image>();
            var tiles = StandInResources.CreatePrefabChild(circle, "Scenery");
            ring.ChildTransform = tiles.AddComponent<RectTransform>();
            ring.Scenery = tiles.AddComponent<Image>();
            var background = new GameObject("Background").AddComponent<GraphBackgroundController>();
            background.transform.SetParent(GameObject.Find("Nightmare").transform);
            background.GraphBgCircle = circle;
            background.Initialize(map.LevelController.Map, map.LevelController.NrOfBosses);
            map.AddNames(map.LevelController.Map);
            Engine.RunFrames(1);
            return map;
        }

        /// <summary>
        /// The selection pages: the ship by name, then one offered weapon (index into the offer, 0 being the empty
        /// slot) per slot.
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
        /// A new run on the map with the ship and weapons chosen and what a level needs laid out.
        /// </summary>
        public static LevelManagerViewModel ChooseShip(string ship, params int[] weapons)
        {
            var map = OpenMap();
            AddLevelParts();
            Confirm(Choose(ship, weapons));
            return map;
        }

        /// <summary>
        /// What a level needs from the build's prefabs and the splash scene's input rig: the ships and their
        /// projectiles, the HUD's factory and boss bars, each scenery's background layer and props, and the ship-unlock
        /// foregrounds.
        /// </summary>
        public static void AddLevelParts()
        {
            SceneParts.AddInput();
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

            foreach (var type in typeof(Scenery).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Scenery))))
            {
                var scenery = (Scenery)Activator.CreateInstance(type);
                StandInResources.Register(scenery.BackgroundsPath + "Stars", Layer("Stars"));
                for (var i = 1; i <= scenery.MaxComponentsOnScreen && scenery.ComponentsPath != null; i++)
                {
                    var prop = StandInResources.CreatePrefab("Planet" + i);
                    prop.AddComponent<SpriteRenderer>().sprite = StandInResources.CreateSprite("Planet" + i, new Vector2(2f, 2f));
                    prop.AddComponent<BackgroundComponentView>().Speed = 3f;
                    StandInResources.Register(scenery.ComponentsPath + "Planet" + i, prop);
                }
            }
            // The foreground a ship-unlock level adds for the ship it unlocks.
            foreach (var ship in GameBoot.Get<SpacecraftController>().GetPlayableSpacecrafts())
            {
                StandInResources.Register("Sceneries/Unlock/UnlockForeground" + ship.Name, Layer("UnlockForeground" + ship.Name));
            }
        }

        private static GameObject Layer(string name)
        {
            var layer = StandInResources.CreatePrefab(name);
            layer.AddComponent<SpriteRenderer>().sprite = StandInResources.CreateSprite(name, new Vector2(30f, 10f));
            layer.AddComponent<BackgroundLayerView>().Speed = 2f;
            return layer;
        }

        /// <summary>
        /// Picks the node on the map; once the Levels scene is loaded, its own objects are in place before its
        /// context starts the level.
        /// </summary>
        public static LevelsContext EnterLevel(LevelManagerViewModel map, GraphPoint<LevelDetails> node)
        {
            map.StartLevel(node);
            Engine.Step();
            var root = GameObject.Find("Levels");
            BuildLevelScene(root.transform);
            var level = root.GetComponent<LevelsContext>();
            Engine.Step();
            Engine.RunUntil(() => level.InjectionBinder.GetInstance<LevelStateController>().CurrentState != LevelState.None, 60);
            return level;
        }

        /// <summary>
        /// The Levels scene's own objects: the view that explodes and blinks the ships, the HUD canvas with the
        /// player's health bar, and the sceneries view.
        /// </summary>
        private static void BuildLevelScene(Transform root)
        {
            SceneParts.Child(root, "Spacecraft Animations").AddComponent<SpacecraftAnimationView>();

            var hud = SceneParts.Child(root, "HUD");
            hud.AddComponent<Canvas>();
            var health = SceneParts.Child(hud.transform, "Health");
            health.SetActive(false);
            health.AddComponent<HealthBarDamageTakenBehaviour>().enabled = false;
            var container = Bar(health.transform, "Container", 110f);
            container.AddComponent<HealthBarLowHealthBehaviour>().enabled = false;
            var bar = Bar(health.transform, "Bar", 100f);
            bar.AddComponent<HealthBarHealingBehaviour>().enabled = false;
            var healthView = health.AddComponent<PlayerHealthView>();
            healthView.HealthContainer = container;
            healthView.HealthBar = bar;
            health.SetActive(true);
            hud.AddComponent<HUDView>().HealthGameObject = health;

            SceneParts.Child(root, "Sceneries").AddComponent<SceneriesView>();
        }

        private static GameObject Bar(Transform parent, string name, float width)
        {
            var bar = SceneParts.Child(parent, name);
            bar.GetComponent<RectTransform>().sizeDelta = new Vector2(width, 20f);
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
        /// The newest enemy projectile in flight, if any.
        /// </summary>
        public static Collider2D EnemyShot()
        {
            var shot = Engine.SceneObjects.LastOrDefault(o => o.tag == "Enemy" && o.activeInHierarchy && o.GetComponent<BoxCollider2D>() != null);
            return shot == null ? null : shot.GetComponent<Collider2D>();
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
