/*
 * Diagonal path with two waypoints taken from the base class edge helpers, top-left then
 * bottom-right; both constructors store the generated list in Waypoints.
 */
namespace Assets.Scripts.System.Pathing
{
    using UnityEngine;

    public class TopLeftoToBottomRightPath : EdgeWaypointsPath
    {
        #region Constructor

        public TopLeftoToBottomRightPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            Waypoints = GenerateWaypoints();
        }

        public TopLeftoToBottomRightPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            Waypoints = GenerateWaypoints();
        }

        #endregion

        #region Methods

        protected sealed override Waypoints GenerateWaypoints()
        {
            var waypoints = new Waypoints();

            waypoints.Add(GetTopLeft());
            waypoints.Add(GetBottomRight());

            return waypoints;
        }

        #endregion
    }
}
