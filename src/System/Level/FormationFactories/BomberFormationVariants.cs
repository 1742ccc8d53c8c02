/*
 * Two ready-made bomber factories that differ only in the named weapon. Both start with a null
 * path and null firing configuration, which must be filled in before CreateFormation, as the
 * right-side mother formation does.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class LightningBallBomberFormationBase : BomberFormationBase
    {
        public LightningBallBomberFormationBase () : base(new BomberConfig(null, null){ WeaponName = "Lightning Ball"})
        {
            
        }
    }

    public class FollowBallBomberFormationBase : BomberFormationBase
    {
        public FollowBallBomberFormationBase() : base(new BomberConfig(null, null){ WeaponName = "FollowBall"})
        {
            
        }
    }
}
