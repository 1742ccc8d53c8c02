/*
 * Traces a Z across the area with four edge waypoints in this order: top-left, top-right,
 * bottom-left, bottom-right. The middle leg is the diagonal from top-right to bottom-left.
 */
using UnityEngine;
namespace Assets.Scripts.System.Pathing
{

    public class ZPath : EdgeWaypointsPath
    {
        public ZPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            Waypoints = GenerateWaypoints();
        }

        public ZPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            Waypoints = GenerateWaypoints();
        }

        protected sealed override Waypoints GenerateWaypoints()
        {
            var waypoints = new Waypoints();

            waypoints.Add(GetTopLeft());
            waypoints.Add(GetTopRight());
            waypoints.Add(GetBottomLeft());
            waypoints.Add(GetBottomRight()); 

            return waypoints;
        }

    }
}
