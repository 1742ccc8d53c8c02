/*
 * Tests which formation factories WaveGenerator draws from for regular levels. The first test uses
 * a minimal injection context whose formation list holds counting fakes. The Create counts and
 * MinLevel of each used fake show which formations were chosen. The second test boots the full
 * game and reads the formation names a fresh metric database records over many generated levels.
 * The constructor and Dispose reset the engine and cross-context store and swap the Log instance,
 * restoring the saved one afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Contexts;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Model;
using strange.extensions.injector.impl;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Level
{
    public class WaveGeneratorTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can put the shared log back after the tests replace it.
        /// </summary>
        private readonly ILog _log = Log.Instance;

        /// <summary>
        /// Counts Create calls, so a test can tell how many waves came from this MinLevel.
        /// </summary>
        private class Formation : IFormationFactory
        {
            public Formation(int minLevel)
            {
                MinLevel = minLevel;
            }

            public int MinLevel { get; }

            public int Created { get; private set; }

            public IFormationSpawner Create(LevelGenerationOptions options)
            {
                Created++;
                return new Spawner();
            }
        }

        /// <summary>
        /// An empty spawner, so generation needs no real spacecraft.
        /// </summary>
        private class Spawner : IFormationSpawner
        {
            public ICollection<Spacecraft> GetSpacecrafts()
            {
                return new List<Spacecraft>();
            }

            public void Spawn()
            {
            }
        }

        public class WaveContext : ContextViewBase
        {
            /// <summary>
            /// Static, because MapBindings runs when the component is added. The list must be set
            /// before that.
            /// </summary>
            public static List<IFormationFactory> Formations;

            public override void MapBindings()
            {
                InjectionBinder.Bind<List<IFormationFactory>>().ToValue(Formations);
                // The two controllers are bound to null values.
                InjectionBinder.Bind<StellarNetController>().ToValue(null);
                InjectionBinder.Bind<MetadataController>().ToValue(null);
                // A singleton binding, so the test's GetInstance returns the one generator the
                // context holds.
                InjectionBinder.Bind<WaveGenerator>().ToSingleton();
            }
        }

        public WaveGeneratorTests()
        {
            Engine.Reset();
            // Exceptions raised during engine steps reach the test instead of being swallowed.
            Engine.RethrowExceptions = true;
            CrossContextStore.Reset();
            Log.Instance = new Log(new MetricDatabase());
        }

        public void Dispose()
        {
            Log.Instance = _log;
            Engine.RethrowExceptions = false;
            Engine.Reset();
            CrossContextStore.Reset();
        }

        [Fact]
        public void RegularLevelTakesItsWavesOnlyFromFormationsWhoseMinLevelIsInItsInterval()
        {
            // Factories with MinLevel 1 to 9, plus one at -1 that should fall outside any
            // interval.
            var formations = Enumerable.Range(1, 9).Select(level => new Formation(level)).Append(new Formation(-1)).ToList();
            WaveContext.Formations = formations.Cast<IFormationFactory>().ToList();
            var context = new GameObject("Context").AddComponent<WaveContext>();
            // The context is stepped once before the generator is resolved from it.
            Engine.Step();
            var generator = context.InjectionBinder.GetInstance<WaveGenerator>();

            // Difficulty 5 with a relative power of 1.5 asks for formation levels 4 to 6, five waves.
            var level = new LevelDetails { LevelType = LevelType.Regular, Difficulty = 5 };
            var waves = generator.GenerateLevel(level, new Spacecraft { RelativePower = 1.5f }, SceneryType.DeepSpace);

            Assert.Equal(5, waves.Waves.Count);
            // Each wave calls Create exactly once, so five waves means five calls in total.
            Assert.Equal(5, formations.Sum(f => f.Created));
            Assert.All(formations.Where(f => f.Created > 0), f => Assert.InRange(f.MinLevel, 4, 6));
        }

        [Fact]
        public void RegularLevelsOfTheGameDrawNoLayoutOfTheShipUnlockFolder()
        {
            GameBoot.Start();
            var db = new MetricDatabase();
            Log.Instance = new Log(db);
            var generator = GameBoot.Get<WaveGenerator>();
            // A fixed seed makes the 40 random draws below repeat on every run.
            Random.InitState(1);

            for (var i = 0; i < 40; i++)
            {
                var level = new LevelDetails { LevelType = LevelType.Regular, Difficulty = 5 };
                generator.GenerateLevel(level, new Spacecraft { RelativePower = 1.5f }, SceneryType.DeepSpace);
            }

            var types = typeof(WaveGenerator).Assembly.GetTypes();
            // Recorded names are matched to assembly types by simple name, and First throws if a
            // name has no type. Drawing happens over 40 levels at the same difficulty, so rarely
            // picked formations still get a chance to show up.
            var drawn = db.FormationMetrics.FormationAppearances.Keys.Select(name => types.First(t => t.Name == name));
            // Dropping ".L1" gives the parent namespace of the unlock formations. Any type under
            // it counts as part of the unlock folder.
            var unlockFolder = typeof(UnlockVerticalLSwarmTopFormationEasy).Namespace.Replace(".L1", string.Empty);
            Assert.DoesNotContain(drawn, type => type.Namespace.StartsWith(unlockFolder));
        }
    }
}
