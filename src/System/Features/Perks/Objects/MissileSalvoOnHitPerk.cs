/*
 * Sets up the on-hit missile salvo base class with availability level 20, 0.10 base probability,
 * 20 missiles per salvo and a damage of 3, and marks it Rare.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class MissileSalvoOnHitPerk : MissileSalvoOnHitPerkBase
    {
        public MissileSalvoOnHitPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 20
            },
            baseProbability: 0.10f, numberOfMissilesPerSalvo: 20, damage: 3f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}
