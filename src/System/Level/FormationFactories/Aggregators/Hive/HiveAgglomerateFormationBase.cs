/*
 * Spawns a hive agglomerate, a cluster of hive bodies placed at fixed offsets from the far
 * middle-right spawn point and handed to one spawner together. Each subclass only supplies its own
 * list of body types and offsets, with 21 entries in HiveAgglomerateOne and 23 in the other two.
 * The base class turns every entry into a spacecraft template, copies speed, health and firing
 * settings into it from a shared template, and staggers the first shots of the turrets.
 * UpdateHiveData fills that shared template from boss data, so it should run before
 * CreateFormation. Every larva body is announced through the NewLarva event while the formation is
 * being built.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Models.Bosses.TurretBoss;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators.Hive
{
    /// <summary>
    /// Base column of hive agglomerate implementation.
    /// </summary>
    public class HiveAgglomerateFormationBase : FormationFactoryBase<FormationConfiguration>
    {
        #region Constructors
        /// <summary>
        /// Creates a hive agglomerate with the given configuration.
        /// </summary>
        protected HiveAgglomerateFormationBase(HiveAgglomerateFormationConfiguration configuration)
            : base(-1)
        {
            // The stored object is the subclass's list of body entries; CreateFormation casts
            // Configuration back to HiveAgglomerateFormationConfiguration to read it.
            Configuration = configuration;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Holds the bodies built by the latest CreateFormation call; the list is replaced on every
        /// call, and each spawner gets its own array copied from it.
        /// </summary>
        List<Spacecraft> _hives;

        /// <summary>
        /// True template of hive configuration applied to the other one.
        /// </summary>
        private Spacecraft _hiveTemplate = new Spacecraft();

        /// <summary>
        /// Event on controller's new larva wave.
        /// </summary>
        public event SpacecraftEventHandler NewLarva;
        #endregion

        #region Methods
        #region Public
        /// <summary>
        /// Creates Hive Agglomerate formation.
        /// </summary>
        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Starting a new list means a second call does not append its bodies to the previous
            // formation's set.
            _hives = new List<Spacecraft>();

            // The auto-config options pass through the helper before any body is built; nothing
            // else in this method reads config.
            FormationFactoryHelpersBase.DisableAutoConfigOptions(config);

            // This throws InvalidCastException if Configuration has been replaced with something
            // other than a HiveAgglomerateFormationConfiguration.
            var cast = (HiveAgglomerateFormationConfiguration)Configuration;
            // This is the delay step between consecutive turrets, spreading a total of 4 over the
            // list length. With the 21 entries of HiveAgglomerateOne the step is 4 / 21 ≈ 0.19,
            // and with 23 entries it is about 0.17. An empty list gives infinity from the float
            // division instead of throwing, and the loop below then never runs.
            var fire = 4f / cast.SingleTurretsConfiguration.Count;
            // This extra delay is added to the next turret; it grows only when a body actually has
            // a turret, so bodies without one leave no gap in the sequence.
            float fireOffset = 0;
            // Entries are handled in list order, which decides both the order of bodies in the
            // spawner and which turret receives which delay.
            foreach (var l in cast.SingleTurretsConfiguration)
            {
                // Picks the Simple or Larva template from HiveBossData by body type, with a random
                // digit appended to its name.
                var template = GetTemplate(l.Name);
                // Each body starts at the far middle-right spawn point moved by its entry's
                // offset. For example, offset (0.693, -0.417) puts it 0.693 to the right of that
                // point and 0.417 below it, and the offsets together draw the shape of the
                // cluster.
                template.EnemyConfiguration.Path = new LinearHorizontalTransientPath(ScreenHelpers.MiddleRightFarSpawnPoint + l.Offset);

                // Speed and health come from the shared template, so every body in the cluster
                // gets the same values from the last UpdateHiveData call.
                template.Speed = _hiveTemplate.Speed;
                template.Health = _hiveTemplate.Health;

                // Bodies whose template has no turret skip the firing setup and do not advance
                // fireOffset.
                if (template.EnemyConfiguration.Turret != null)
                {
                    // A fresh configuration for each turret lets each one carry its own delay. The
                    // fire mode and period are copied, and the first shot waits the template's
                    // initial delay plus the current fireOffset.
                    var fireConf = new EnemyFiringConfiguration()
                                       {
                                           FireSingle = _hiveTemplate.EnemyFiringConfiguration.FireSingle,
                                           FirePeriod = _hiveTemplate.EnemyFiringConfiguration.FirePeriod,
                                           InitialFireDelay = (Interval)(_hiveTemplate.EnemyFiringConfiguration.InitialFireDelay.Value + fireOffset)
                                       };
                    // With a step of 0.19, the first turret fires after the base delay, the second
                    // 0.19 later, the third 0.38 later, and so on.
                    fireOffset += fire;
                    // Replaces whatever firing configurations the template's turret had with this
                    // single one.
                    template.EnemyConfiguration.Turret.TurretFiringConfigurations = new[] { fireConf };
                }

                // A body counts as a larva when its name contains the text of
                // HiveBodyTypes.HiveLarva. GetTemplate only appends a digit to the name, so that
                // suffix does not stop the match.
                if (template.Name.Contains(HiveBodyTypes.HiveLarva.ToString()))
                    OnNewLarva(template);

                // Bodies are added after the larva event is raised, in the same order as the
                // configuration entries.
                _hives.Add(template);
            }

            // All bodies are handed to one spawner in a single array copied from the list.
            return new SpawnAllAtOnceFormationSpawner(0, _hives.ToArray());
        }

        /// <summary>
        /// Updates the hive template from the Boss data.
        /// </summary>
        public void UpdateHiveData(HiveBossData bossData)
        {
            // Values set here are read by every later CreateFormation call. Speed takes the boss
            // speed, while health takes the per-body SingleHealth rather than a total.
            _hiveTemplate.Speed = bossData.Speed;
            _hiveTemplate.Health = bossData.SingleHealth;
            // The firing configuration is kept as given; CreateFormation reads only FireSingle,
            // FirePeriod and InitialFireDelay from it.
            _hiveTemplate.EnemyFiringConfiguration = bossData.EnemyFiringConfiguration;
        }
        #endregion

        /// <summary>
        /// Maps a body type to a template from HiveBossData. HiveSimple and HiveLarva get a random
        /// digit from 1 to 4 appended to the name, while any other type returns the Simple template
        /// with its name unchanged.
        /// </summary>
        private Spacecraft GetTemplate(HiveBodyTypes bodyType)
        {
            Spacecraft result; 
            // The integer overload of UnityEngine.Random.Range excludes its upper bound, so the
            // result is 1, 2, 3 or 4; it is drawn even when the default branch ends up not using
            // it.
            var random = Random.Range(1, 5);

            switch (bodyType)
            {
                case HiveBodyTypes.HiveSimple:
                    result = HiveBossData.Simple;
                    break;
                case HiveBodyTypes.HiveLarva:
                    result = HiveBossData.Larva;
                    break;
                default:
                    // Any unlisted body type returns at once, skipping the name suffix below.
                    return HiveBossData.Simple;
            }

            // With a template name N and a roll of 3, the name becomes N3.
            result.Name = result.Name + random;

            // The returned object is the one on which CreateFormation then sets the path, speed,
            // health and turret firing.
            return result;
        }
        #region Event raising
        /// <summary>
        /// Event raise method.
        /// </summary>
        protected virtual void OnNewLarva(Spacecraft wave)
        {
            // Copying the delegate to a local first means that a handler removed between the null
            // check and the call cannot cause a null invocation.
            var newLarva = NewLarva;
            // With no subscribers the larva is simply not announced, and building the formation
            // continues.
            if (newLarva != null)
                newLarva(wave);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Base column of hive agglomerate implementation.
    /// </summary>
    public class HiveAgglomerateOne : HiveAgglomerateFormationBase
    {
        /// <summary>
        /// Base column of hive agglomerate implementation.
        /// </summary>
        public HiveAgglomerateOne()
            : base(new HiveAgglomerateFormationConfiguration
            {
                SingleTurretsConfiguration = new List<HiveAgglomerateSingleConfiguration>
                                                 {
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.693f, -0.417f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0.812f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.694f, 1.204f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.693f, 2.035f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.387f, 1.62f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.387f, 2.45f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.082f, 2.035f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.773f, 1.62f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.08f, 1.204f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(3.471f, 2.035f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveLarva, Offset = new Vector2(2.775f, 0.815f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(3.471f, 0.426f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.162f, 2.449f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.162f, 1.622f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveLarva, Offset = new Vector2(4.856f, 2.035f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.162f, 3.28f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.854f, 2.864f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(5.548f, 3.279f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.162f, 4.11f)},
                                                 }
            })
        {
        }
    }

    /// <summary>
    /// Base column of hive agglomerate implementation.
    /// </summary>
    public class HiveAgglomerateTwo : HiveAgglomerateFormationBase
    {
        /// <summary>
        /// Base column of hive agglomerate implementation.
        /// </summary>
        public HiveAgglomerateTwo()
            : base(new HiveAgglomerateFormationConfiguration
            {

                SingleTurretsConfiguration = new List<HiveAgglomerateSingleConfiguration>
                                                 {
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.693f, -0.417f)},//1
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0f)},//2
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0.812f)},//3
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.694f, -2.069f)},//4
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.693f, -1.239f)},//5
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.387f, -1.659f)},//6
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.387f, -0.829f)},//7
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.082f, -1.239f)},//8
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.17f, 0.82f)},//9
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(3.47f, 0.41f)},//10
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveLarva, Offset = new Vector2(1.387f, -2.463f)},//11
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.077f, -2.853f)},//12
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.777f, -0.823f)},//13
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.775f, -1.653f)},//14
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveLarva, Offset = new Vector2(3.467f, -1.243f)},//15
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.777f, 0.007f)},//18
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(3.467f, -0.413f)},//16
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.157f, 0.007f)},//17
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.694f, 0.396f)},//0
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.384f, 0.796f)},//1
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.77f, 1.586f)},//2
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.08f, 1.186f)},//3
                                                     
                                                 }
            })
        {
        }
    }

    /// <summary>
    /// Base column of hive agglomerate implementation.
    /// </summary>
    public class HiveAgglomerateThree : HiveAgglomerateFormationBase
    {
        /// <summary>
        /// Base column of hive agglomerate implementation.
        /// </summary>
        public HiveAgglomerateThree()
            : base(new HiveAgglomerateFormationConfiguration
            {
                SingleTurretsConfiguration = new List<HiveAgglomerateSingleConfiguration>
                                                 {
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.693f, -0.417f)},//1
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0f)},//2
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0f)},
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0f, 0.812f)},//3
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(5.542f, -0.890f)},//4
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(5.542f, -0.060f)},//5
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(6.232f, -0.48f)},//6
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.387f, -0.829f)},//7
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.157f, 0.76f)},//8
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.864f, 2.82f)},//9
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.164f, 2.41f)},//10
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveLarva, Offset = new Vector2(6.232f, -1.290f)},//11
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(6.922f, -1.680f)},//12
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(3.464f, 1.170f)},//13
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.847f, 0.35f)},//14
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveLarva, Offset = new Vector2(5.537f, 0.76f)},//15
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(3.464f, 2f)},//18
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.154f, 1.58f)},//16
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(4.844f, 2f)},//17
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(0.694f, 0.396f)},//0
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(1.384f, 0.796f)},//1
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.77f, 1.586f)},//2
                                                     new HiveAgglomerateSingleConfiguration {Name = HiveBodyTypes.HiveSimple, Offset = new Vector2(2.08f, 1.186f)},//3
                                                     
                                                 }
            })
        {
        }
    }
}
