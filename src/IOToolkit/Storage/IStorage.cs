/*
 * Generic storage keyed by path, with load, load-all, save, delete and an explicit Flush; because
 * it is IDisposable, owners should dispose of it when finished.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Storage
{
    public interface IStorage : IDisposable
    {
        T Load<T>(string path);
        IEnumerable<T> LoadAll<T>(string path);
        void Save<T>(T data, string path);
        void Flush();
        void Delete(string path);
    }
}
