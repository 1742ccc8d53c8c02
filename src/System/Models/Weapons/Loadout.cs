/*
 * A list of weapons that can be built empty, from a sequence, or as clones of a single weapon.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Models.Weapons
{
    public class Loadout : List<Weapon>
    {
        public Loadout()
        {
        }

        /// <summary>
        /// Each entry is a separate clone with its own UniqueId; a count of zero or less gives an
        /// empty loadout.
        /// </summary>
        public Loadout(global::Assets.Scripts.System.Models.Weapons.Weapon weapon, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(Weapon.Clone(weapon));
            }
        }

        public Loadout([NotNull] IEnumerable<Weapon> collection) : base(collection)
        {
        }
    }

    public static class LoadoutExtensions
    {
        public static Loadout AsLoadout(this IEnumerable<Weapon> list)
        {
            return new Loadout(list);
        }
    }
}
