/*
 * Cartridge reward record whose equality considers only RewardType and Rarity, so two cartridges
 * that differ just in Count or Type are equal and hash alike.
 */
using System;
namespace Assets.Scripts.System.Slam.Model
{
    public class Cartdridge : IEquatable<Cartdridge>
    {
        public string RewardType { get; set; }
        public CartridgeRarity Rarity { get; set; }
        public int Count { get; set; }
        public CartridgeType Type { get; set; }

        public bool Equals(Cartdridge other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return string.Equals(RewardType, other.RewardType) && Rarity == other.Rarity;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires the exact same runtime type, so a subclass instance never equals a
            // base-class instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((Cartdridge) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplies the RewardType hash (0 when null) by 397 and XORs in Rarity;
                // unchecked keeps the multiply wrapping on overflow even in a checked build.
                return ((RewardType != null ? RewardType.GetHashCode() : 0)*397) ^ (int) Rarity;
            }
        }
    }
}
