/*
 * Typed storage contract: load one item, load every item, or save one.
 */
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Storage
{
    public interface IDataStorage<T>
    {
        T Load();
        IEnumerable<T> LoadAll();
        void Save(T data);
    }
}
