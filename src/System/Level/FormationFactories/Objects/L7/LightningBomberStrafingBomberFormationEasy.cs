/*
 * Easy lightning-bomber strafing formation. The base gets 7 and a FormationConfiguration with
 * Count 3, whose enemies fire singly with a FirePeriod of Interval(1).
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class LightningBomberStrafingBomberFormationEasy : LightningBomberStrafingBomberFormationBase
    {
        public LightningBomberStrafingBomberFormationEasy() : base(7,
            new FormationConfiguration
            {
                EnemyFiringConfiguration = new EnemyFiringConfiguration
                {
                    FireSingle = true,
                    FirePeriod = new Interval(1),
                },
                Count = 3
            })
        {
        }
    }
}
