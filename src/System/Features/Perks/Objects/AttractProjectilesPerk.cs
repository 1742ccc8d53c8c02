/*
 * Fixes the six numbers AttractProjectilesPerkBase takes, allows one active copy, rates it
 * Uncommon and sets its activation priority to -100.
 */
using Assets.Scripts.System.Features.Perks.Observable;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class AttractProjectilesPerk : AttractProjectilesPerkBase
    {
        public AttractProjectilesPerk() : base(-25f, 10f, 8, 0.25f, 0.2f, 100f)
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Uncommon;
            ActivationPriority = -100;
        }
    }
}
