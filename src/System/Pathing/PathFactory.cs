/*
 * Creates Path objects for a spawning area. One overload picks at random from a list of path
 * constructors. The other maps a PathType value to a concrete path class. Each concrete path
 * computes its own waypoints in its constructor from the spawning area it receives.
 */
using Assets.Scripts.System.Level.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Pathing
{
    public class PathFactory
    {
        /// <summary>
        /// The list holds only the BezierPath constructor, so the random overload always yields a
        /// BezierPath.
        /// </summary>
        List<Func<SpawningAreas, Path>> _pathDifficulties = new List<Func<SpawningAreas, Path>>(new Func<SpawningAreas, Path>[] {
            a => new BezierPath(a),
        });

        public PathFactory()
        {
        }

        public Path GetPath(SpawningAreas area)
        {
            // Shuffles the constructor list, takes the first entry and invokes it with the area;
            // an empty list would make First throw.
            return CollectionHelpers.Shuffle(_pathDifficulties).First().Invoke(area);
        }

        public Path GetPath(PathType path, SpawningAreas spawningArea)
        {
            switch (path)
            {
                case PathType.Bezier:
                    return new BezierPath(spawningArea);
                case PathType.LinearHorizontal:
                    return new LinearHorizontalPath(spawningArea);
                case PathType.TopLeftToBottomRight:
                    return new TopLeftoToBottomRightPath(spawningArea);
                case PathType.Z:
                    return new ZPath(spawningArea);
                case PathType.Static:
                    return new LinearHorizontalToStaticPath(spawningArea);
                case PathType.HorizontalTransient:
                    return new LinearHorizontalTransientPath(spawningArea);
                case PathType.VerticalStrafing:
                    // Passes 0.8 as the fraction of world height used to build the strafing
                    // interval.
                    return new VerticalStrafingPath(spawningArea, 0.8f);
            }

            // Any PathType not handled above yields null, so callers must check the result.
            return null;
        }

        private class PathDifficulty
        {
            public LevelDifficulty Difficulty { get; set; }
            public Func<SpawningAreas, Path> PathFactory { get; set; }
        }
    }
}
