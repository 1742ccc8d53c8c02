/*
 * Builds and maintains a side-scrolling scenery of looping background pairs and randomly placed
 * components. LoadScenery picks a Scenery by type and appends its prefabs to the lists. Initialize
 * then places each background as two tiles side by side and spawns a random number of components.
 * Afterwards, TranslateToEnd moves a tile beyond its partner to keep the loop going.
 * ComponentExited returns an object to the pool and spawns replacements past the screen edge.
 * AvailableComponents serves as the pool of prefabs that can currently be spawned.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Sceneries;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class SceneriesView : ViewBase
    {
        /// <summary>
        /// Links each background tile to its partner, with both directions registered.
        /// </summary>
        private readonly BackgroundMapper _backgroundMapper = new BackgroundMapper();
        private Scenery _scenery;
        protected List<GameObject> Backgrounds = new List<GameObject>();
        protected List<GameObject> Components = new List<GameObject>();
        protected List<GameObject> AvailableComponents = new List<GameObject>();
        /// <summary>
        /// Counts spawns minus exits. ComponentExited compares it with MaxComponentsOnScreen.
        /// </summary>
        private int _numberOfComponentsOnScreen;

        [Header("Background parameters")]
        public Interval IntervalForNewSpwanInPercentage = new Interval { Start = 125, End = 225 };

        [Header("For Debugging Only")]
        public SceneryType OverrideScenarioTo = SceneryType.None;

        public SceneriesView()
        {
        }

        protected override void Start()
        {
            base.Start();
            
			LoadScenery(LevelController.NextLevelConfiguration.LevelDetails.SceneryType);
            Initialize();
        }

        protected void Initialize()
        {
            InitializeBackgrounds();
            InitializeComponents();
        }

        protected void LoadScenery(SceneryType sceneryType)
        {
            switch (sceneryType)
            {
                case SceneryType.DeepSpace:
                    _scenery = new DeepSpaceScenery();
                    break;
                case SceneryType.Spacestation:
                    _scenery = new SpacestationScenery();
                    break;
                case SceneryType.DestroyedSpacestation:
                    _scenery = new DestroyedSpacestationScenery();
                    break;
                case SceneryType.HiveBoss:
                    _scenery = new HiveBossScenery();
                    break;
                case SceneryType.Hive:
                    _scenery = new HiveScenery();
                    break;
                case SceneryType.Jupiter:
                    _scenery = new JupiterScenery();
                    break;
                case SceneryType.AsteroidField:
                    _scenery = new AsteroidFieldScenery();
                    break;
                case SceneryType.Cemetery:
                    _scenery = new CemeteryScenery();
                    break;
                // An unknown type keeps any scenery loaded earlier, otherwise it falls back to
                // deep space.
                default:
                    Debug.LogError("Background path for " + sceneryType + " not defined.");
                    if (_scenery == null) _scenery = new DeepSpaceScenery();
                    break;
            }

            // The lists are appended to, not replaced, so calling this again adds the new
            // scenery's prefabs to those already loaded.
            Backgrounds.AddRange(_scenery.LoadBackgrounds());
            Backgrounds.AddRange(_scenery.LoadFrontBackgrounds());
            Components.AddRange(_scenery.LoadComponents());
            Components.AddRange(_scenery.LoadFrontComponents());
            // AvailableComponents receives the same prefabs as Components, so every component can
            // be spawned at first.
            AvailableComponents.AddRange(_scenery.LoadComponents());
            AvailableComponents.AddRange(_scenery.LoadFrontComponents());

            if (LevelController.NextLevelConfiguration != null && LevelController.NextLevelConfiguration.LevelDetails.Metadata != null)
            {
                // When the level carries Metadata, an extra unlock foreground named after it is
                // loaded and scrolled like a background.
                Backgrounds.Add(GetUnlockComponent());
            }

            // make sure all go left
            foreach (var bg in AvailableComponents.Union(Components).Union(Backgrounds))
            {
                var backgroundView = bg.GetComponent<BackgroundView>();
                if (backgroundView.Speed < 0) backgroundView.Speed *= -1;
            }

            // A shortage is only logged. InitializeComponents then spawns as many components as
            // the pool holds.
            if (Components.Count() < _scenery.MinComponentsOnScreen)
            {
                Debug.LogError("Number of available components is lower than the defined minimum number of components in screen.");
            }
        }

        private GameObject GetUnlockComponent()
        {
            return (GameObject) Resources.Load("Sceneries/Unlock/UnlockForeground" + LevelController.NextLevelConfiguration.LevelDetails.Metadata);
        }

        private void InitializeComponents()
        {
            // Integer Random.Range excludes its maximum, hence the + 1. With min 2 and max 4 it
            // spawns 2, 3 or 4.
            var numberOfComponentsToSpawn = Random.Range(_scenery.MinComponentsOnScreen, _scenery.MaxComponentsOnScreen + 1);

            // spawn components in random pos on scene
            for (var i = 0; i < numberOfComponentsToSpawn; ++i)
            {
                SpawnNewComponent();
            }
        }

        private void InitializeBackgrounds()
        {
            var spawnPos = 0f;
            foreach (var obj in Backgrounds)
            {
                var bk1 = (GameObject)Instantiate(obj, Vector3.zero, Quaternion.identity);
                // scrollLeft is +1 for positive speed and -1 otherwise. The second tile is placed
                // one sprite width further in that direction.
                var scrollLeft = bk1.GetComponent<BackgroundView>().Speed > 0 ? 1 : -1;
                var width = bk1.GetComponent<SpriteRenderer>().sprite.bounds.size.x;

                // spawnPos accumulates across backgrounds. Each shift is a random amount of up to
                // half of WorldSize.x in either direction, times scrollLeft.
                spawnPos -= Random.Range(-ScreenHelpers.WorldSize.x, ScreenHelpers.WorldSize.x) * scrollLeft * 0.5f;
                bk1.transform.position = new Vector3(spawnPos, 0, 0);

                var bk2 = (GameObject)Instantiate(obj, new Vector3(spawnPos + width * scrollLeft, 0, 0), Quaternion.identity);

                bk1.transform.parent = transform;
                bk2.transform.parent = transform;

                // Both directions are registered so TranslateToEnd can find the partner of
                // whichever tile reaches the end.
                _backgroundMapper.Add(bk1, bk2);
                _backgroundMapper.Add(bk2, bk1);
            }
        }

        private void SpawnNewComponent(bool offScreen = false)
        {
            // With an empty pool nothing spawns and the on-screen count stays unchanged.
            if (AvailableComponents.Count == 0) return;
            var randomComponent = AvailableComponents[Random.Range(0, AvailableComponents.Count)];
            // Removing the prefab keeps it from appearing twice until ComponentExited returns it.
            AvailableComponents.Remove(randomComponent);

            var component = (GameObject)Instantiate(randomComponent, Vector3.zero, Quaternion.identity);
            var bgc = component.GetComponent<BackgroundComponentView>();
            bgc.ClonedFrom = randomComponent;
            
            Vector2 pos;
            Vector2 spawnLimits;

            var xOffsetToNonCenterRendering = 0f;
            if (offScreen)
            {
                pos = new Vector2(ScreenHelpers.WorldSize.x, Random.Range(-ScreenHelpers.WorldSize.y, ScreenHelpers.WorldSize.y));
                xOffsetToNonCenterRendering = component.GetComponent<SpriteRenderer>().bounds.extents.x;
                spawnLimits = new Vector2(Random.Range(IntervalForNewSpwanInPercentage.Start, IntervalForNewSpwanInPercentage.End), 100);
            }
            else
            {
                pos = new Vector2(Random.Range(-ScreenHelpers.WorldSize.x, ScreenHelpers.WorldSize.x), Random.Range(-ScreenHelpers.WorldSize.y, ScreenHelpers.WorldSize.y));
                spawnLimits = bgc.SpawnLimits;
            }

            // float.MaxValue in SpawnY means no fixed height. Any other value pins y before the
            // scaling below. For off-screen spawns the y scale is 100 percent, so the pinned y
            // stays as set.
            if (bgc.SpawnY != float.MaxValue)
            {
                pos.y = bgc.SpawnY;
            }

            // Scales the position by percentages. Limits (150, 80) turn pos (4, 2) into (6, 1.6).
            pos.Scale(spawnLimits / 100f);
            component.transform.position = pos + new Vector2(xOffsetToNonCenterRendering, 0);
            component.transform.parent = transform;

            // Negative-speed components are mirrored in x, so an off-screen spawn starts beyond
            // the opposite edge.
            if (component.GetComponent<BackgroundView>().Speed < 0)
            {
                component.transform.position = new Vector3(-component.transform.position.x, component.transform.position.y);
            }

            ++_numberOfComponentsOnScreen;
        }

        public void TranslateToEnd(GameObject background)
        {
            // Places the tile one partner width past its partner in the scroll direction. A
            // partner at x = -3 with width 10 and positive speed puts this tile at x = 7.
            var other = _backgroundMapper[background];
            var width = other.GetComponent<SpriteRenderer>().sprite.bounds.size.x;
            var scrollLeft = other.GetComponent<BackgroundView>().Speed > 0 ? 1 : -1;
            background.transform.position = new Vector3(width * scrollLeft + other.transform.position.x, 0, 0);
        }

        public void ComponentExited(GameObject component)
        {
            if (component == null)
            {
                return;
            }

            --_numberOfComponentsOnScreen;
            AvailableComponents.Add(component);
            // The batch size is drawn from the full min-max range and is not reduced by how many
            // components are already on screen. Only an empty pool stops further spawns.
            if (_numberOfComponentsOnScreen < _scenery.MaxComponentsOnScreen)
            {
                var numberOfComponentsToSpawn = Random.Range(_scenery.MinComponentsOnScreen, _scenery.MaxComponentsOnScreen + 1);
                for (var i = 0; i < numberOfComponentsToSpawn; ++i)
                {
                    SpawnNewComponent(true);
                }
            }
        }

        public void RemoveBackground(GameObject background)
        {
            GameObject other;
            // Removes both directions of the pair, so neither tile can be looked up afterwards.
            if (_backgroundMapper.TryGetValue(background, out other))
            {
                _backgroundMapper.Remove(other);
            }
            _backgroundMapper.Remove(background);
        }
    }
}
