/*
 * Builds its waypoints through the shared builder. It mirrors along X when the builder requires it
 * for the starting point, starts there, moves to the centre height, then takes the builder's
 * transient downward step.
 */
namespace Assets.Scripts.System.Pathing
{
    using UnityEngine;

    public class TriangleTransientPath : TransientPath
    {
        #region Constructors

        public TriangleTransientPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            GenerateWaypoints();
        }

        public TriangleTransientPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            GenerateWaypoints();
        }

        #endregion

        #region Methods

        protected override Waypoints GenerateWaypoints()
        {
            return Builder
            .MirrorXIfRequired(StartingPoint)
            .From(StartingPoint)
            .GoToCenterY()
            .GoDownTransient(237f)
            .Waypoints;
        }

        #endregion
    }
}
