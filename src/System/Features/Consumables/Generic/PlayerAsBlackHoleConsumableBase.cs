/*
 * Black hole whose Parent is the player's own GameObject. Configure lets the base store the config
 * first, since Config is read right after, and the inherited Activate then passes that object to
 * SpawnBlackHole.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class PlayerAsBlackHoleConsumableBase : BlackHoleConsumableBase
    {
        protected PlayerAsBlackHoleConsumableBase(float activationTime, float coreTotalDamage) : base(activationTime, coreTotalDamage)
        {
        }

        public override void Configure(FeatureConfig o)
        {
            base.Configure(o);
            Parent = Config.GameObject;
        }
    }
}
