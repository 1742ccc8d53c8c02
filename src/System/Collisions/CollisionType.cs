/*
 * Physics callback kinds a collision handler can receive: three trigger phases and collision
 * enter.
 */
namespace Assets.Scripts.System.Collisions
{
    public enum CollisionType
    {
        TriggerEnter,
        TriggerExit,
        TriggerStay,
        CollisionEnter
    }
}
