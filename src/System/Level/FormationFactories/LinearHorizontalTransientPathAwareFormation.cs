/*
 * Base for path-aware formations whose path factory wraps each spawning point in a
 * LinearHorizontalTransientPath; subclasses pass only the minimum level.
 */
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public abstract class LinearHorizontalTransientPathAwareFormation<T> : PathAwareFormationBase<T> where T : Model.FormationConfiguration
    {
        protected LinearHorizontalTransientPathAwareFormation(int minLevel) : base(minLevel, p => new LinearHorizontalTransientPath(p))
        {
        }
    }
}
