/*
 * Binds TextAssetJsonStorage to Weapon arrays under the base path Data/Weapons/.
 */
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Storage
{
    public class WeaponStorage : TextAssetJsonStorage<Weapon[]>
    {
        public WeaponStorage() : base("Data/Weapons/")
        {
        }
    }
}
