/*
 * Binds TextAssetJsonStorage to Spacecraft arrays under the base path Data/Spacecrafts/.
 */
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Storage
{
    public class SpacecraftStorage : TextAssetJsonStorage<Spacecraft[]>
    {
        public SpacecraftStorage() : base("Data/Spacecrafts/")
        {
        }
    }
}
