/*
 * Turns the state of a fixed set of perk objects into the values the rest of the game reads:
 * counts, on/off flags, a RAM bonus, a consumable-points increase and two contact-damage
 * multipliers. The perks are handed in once through the constructor and never replaced. Every
 * property reads the perks' current state each time it is accessed, so the results follow perk
 * activation without any refresh call.
 */
using Assets.Scripts.System.Features.Perks.Objects;

namespace Assets.Scripts.System.Features.Perks
{
    public class PerkContainer
    {
        /// <summary>
        /// Each reference is assigned once in the constructor and read on every property access
        /// rather than cached.
        /// </summary>
        private readonly GraphReconPerk _graphReconPerk;
        private readonly GraphLevelTypeViewPerk _graphLevelTypeViewPerk;
        private readonly PerkSelectionIncrementPerk _perkIncrementPerk;
        private readonly GraphShowAllLevelsPerk _graphShowAllLevelsPerk;
        private readonly IncreaseMerchantRamBonus _increaseMerchantRamBonus;
        private readonly IncreaseConsumablePoints15Perk _increaseConsumablePoints15Perk;
        private readonly IncreaseConsumablePoints25Perk _increaseConsumablePoints25Perk;
        private readonly SpacecraftHealth20To100ConsumablePointsPerk _spacecraftHealth20To100ConsumablePointsPerk;
        private readonly SpacecraftFullHealthTo200ConsumablePointsPerk _spacecraftFullHealthTo200ConsumablePointsPerk;
        private readonly DecreaseDamageTakenOnContactPerk _decreaseDamageTakenOnContactPerk;
        private readonly IncreaseDamageGivenOnContactPerk _increaseDamageGivenOnContactPerk;
        private readonly FactoryBoostRamPerk _factoryBoostRamPerk;

        /// <summary>
        /// No argument is checked for null, but every field is dereferenced by some property, so
        /// each argument must be non-null.
        /// </summary>
        public PerkContainer(GraphReconPerk graphReconPerk, GraphLevelTypeViewPerk graphLevelTypeViewPerk,
            PerkSelectionIncrementPerk perkIncrementPerk, GraphShowAllLevelsPerk graphShowAllLevelsPerk,
            IncreaseMerchantRamBonus increaseMerchantRamBonus, IncreaseConsumablePoints15Perk increaseConsumablePoints15Perk,
            IncreaseConsumablePoints25Perk increaseConsumablePoints25Perk, SpacecraftHealth20To100ConsumablePointsPerk spacecraftHealth20To100ConsumablePointsPerk,
            SpacecraftFullHealthTo200ConsumablePointsPerk spacecraftFullHealthTo200ConsumablePointsPerk,
            DecreaseDamageTakenOnContactPerk decreaseDamageTakenOnContactPerk, IncreaseDamageGivenOnContactPerk increaseDamageGivenOnContactPerk,
            FactoryBoostRamPerk factoryBoostRamPerk)
        {
            _graphReconPerk = graphReconPerk;
            _graphLevelTypeViewPerk = graphLevelTypeViewPerk;
            _perkIncrementPerk = perkIncrementPerk;
            _graphShowAllLevelsPerk = graphShowAllLevelsPerk;
            _increaseMerchantRamBonus = increaseMerchantRamBonus;
            _increaseConsumablePoints15Perk = increaseConsumablePoints15Perk;
            _increaseConsumablePoints25Perk = increaseConsumablePoints25Perk;
            _spacecraftHealth20To100ConsumablePointsPerk = spacecraftHealth20To100ConsumablePointsPerk;
            _spacecraftFullHealthTo200ConsumablePointsPerk = spacecraftFullHealthTo200ConsumablePointsPerk;
            _decreaseDamageTakenOnContactPerk = decreaseDamageTakenOnContactPerk;
            _increaseDamageGivenOnContactPerk = increaseDamageGivenOnContactPerk;
            _factoryBoostRamPerk = factoryBoostRamPerk;
        }

        /// <summary>
        /// Passes the raw active count through, so callers can scale the recon effect by the number
        /// of copies taken.
        /// </summary>
        public int GraphReconPerkActiveCount => _graphReconPerk.ActiveCount;

        /// <summary>
        /// True once any copy is active; further copies do not change the result.
        /// </summary>
        public bool ShowLevelType => _graphLevelTypeViewPerk.ActiveCount > 0;

        public bool ShowGraph => _graphShowAllLevelsPerk.ActiveCount > 0;

        /// <summary>
        /// The active count is returned unchanged, so each active copy adds one to the increment.
        /// </summary>
        public int PerkCountIncrement => _perkIncrementPerk.ActiveCount;

        /// <summary>
        /// Sums two independent RAM bonuses; either perk can contribute zero without affecting the
        /// other's share.
        /// </summary>
        public int GetMerchantRamIncrement => _increaseMerchantRamBonus.GetRamIncrement() + _factoryBoostRamPerk.GetRamIncrement();

        /// <summary>
        /// An additive sum of ActiveCount times Multiplier over four perks. The two
        /// health-conditioned perks also need IsActive, so they add 0 when it is false, even with
        /// copies taken. For example, two 15-point copies with a multiplier of 0.15, one 25-point
        /// copy with 0.25, and both health perks inactive give 2*0.15 + 0.25 = 0.55. With nothing
        /// active the result is 0, unlike the contact multipliers below.
        /// </summary>
        public float GetConsumablePointsIncreaseMultiplier => 
            _increaseConsumablePoints15Perk.ActiveCount * _increaseConsumablePoints15Perk.Multiplier +
            _increaseConsumablePoints25Perk.ActiveCount * _increaseConsumablePoints25Perk.Multiplier +
            (_spacecraftHealth20To100ConsumablePointsPerk.IsActive ? _spacecraftHealth20To100ConsumablePointsPerk.ActiveCount * _spacecraftHealth20To100ConsumablePointsPerk.Multiplier : 0) +
            (_spacecraftFullHealthTo200ConsumablePointsPerk.IsActive ? _spacecraftFullHealthTo200ConsumablePointsPerk.ActiveCount * _spacecraftFullHealthTo200ConsumablePointsPerk.Multiplier : 0);

        /// <summary>
        /// With copies taken, the value grows linearly with ActiveCount (multiplier times count)
        /// instead of compounding per copy.
        /// </summary>
        public float PlayerDamageOnContactMultipliers => _decreaseDamageTakenOnContactPerk.ActiveCount > 0 ?
            _decreaseDamageTakenOnContactPerk.DamageOnContactMultiplier * _decreaseDamageTakenOnContactPerk.ActiveCount : 1; // if inactive default to 1;

        /// <summary>
        /// Follows the same rule as the player-side value, using the damage-given perk.
        /// </summary>
        public float EnemyDamageOnContactMultipliers => _increaseDamageGivenOnContactPerk.ActiveCount > 0 ?
            _increaseDamageGivenOnContactPerk.DamageOnContactMultiplier * _increaseDamageGivenOnContactPerk.ActiveCount : 1; // if inactive default to 1;
    }
}
