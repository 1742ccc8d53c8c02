/*
 * An attack state with no overrides: it only stores a loadout, slots and idle duration, and every
 * hook keeps the base's empty behaviour.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas
{
    public class BabushkaMockWeaponsModuleState : BabushkaWeaponsModuleState
    {
        public BabushkaMockWeaponsModuleState(System.Models.Weapons.Loadout loadout, Slots slots, float idleduration) : base(loadout, slots, idleduration)
        {
        }
    }
}
