/*
 * Abstract storage base that declares load, bulk load, save, delete and flush operations for
 * subclasses to implement. Disposing only calls Flush, so a using block always ends with the
 * subclass's Flush.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Storage
{
    public abstract class StorageBase : IStorage, IDisposable
    {
        public abstract T Load<T>(string path);
        public abstract IEnumerable<T> LoadAll<T>(string path);

        public abstract void Save<T>(T data, string path);

        public abstract void Flush();

        public abstract void Delete(string path);

        public void Dispose()
        {
            Flush();
        }
    }
}
