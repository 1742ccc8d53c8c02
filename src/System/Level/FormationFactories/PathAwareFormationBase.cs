/*
 * Base class for formation factories that get each enemy's path from a function mapping a start
 * point to a Path. Subclasses call GetPathing with each ship's start point. CreateWithPath runs
 * CreateFormation once with a caller-supplied path function, then puts back the function given to
 * the constructor.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using System;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class PathAwareFormationBase<T> : FormationFactoryBase<T>
        where T : FormationConfiguration
    {
        protected Func<Vector2, Path> ConfiguredPathFactory;

        protected PathAwareFormationBase(int minLevel, Func<Vector2, Path> configuredPathFactory) : base(minLevel)
        {
            ConfiguredPathFactory = configuredPathFactory;
        }

        protected Path GetPathing(Vector2 startPoint)
        {
            return ConfiguredPathFactory(startPoint);
        }

        public IFormationSpawner CreateWithPath(Func<Vector2, Path> pathingFactory, LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            Func<Vector2, Path> originalPath = ConfiguredPathFactory;
            // CreateFormation reads ConfiguredPathFactory through GetPathing, so the swap must
            // happen before the call to take effect.
            this.ConfiguredPathFactory = pathingFactory;
            var ret = CreateFormation(options, config);
            // Restores the constructor's path function so later plain CreateFormation calls use it
            // again.
            ConfiguredPathFactory = originalPath;
            return ret;
        }

    }
}
