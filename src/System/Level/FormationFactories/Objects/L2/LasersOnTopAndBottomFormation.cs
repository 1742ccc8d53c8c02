/*
 * Supplies 2 as the base constructor argument; all lasers behaviour sits in the aggregator base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class LasersOnTopAndBottomFormation : LasersOnTopAndBottomFormationBase
    {
        public LasersOnTopAndBottomFormation()
            : base(2)
        {
        }
    }
}
