/*
 * Base for transient paths: both constructors set IsTransient to true once the base constructor
 * has run.
 */
namespace Assets.Scripts.System.Pathing
{
    using UnityEngine;

    public abstract class TransientPath : LimitedWaypointsPath
    {
        protected TransientPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            IsTransient = true;
        }

        protected TransientPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            IsTransient = true;
        }
    }
}
