/*
 * Contract for objects that load and save their own data, with no arguments or results.
 */
namespace Assets.Scripts.IOToolkit.ComponentModel
{
    public interface IDataController
    {
        void Load();
        void Save();
    }
}
