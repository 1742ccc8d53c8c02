using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Storage
{
    /// <summary>
    /// Keeps one T in an encrypted file at Path. Without an injected storage a CryptoJsonStorage
    /// is used.
    /// </summary>
    public abstract class GenericCryptoDataStorage<T> : IDataStorage<T> where T : class
    {
        private ICryptoStorage _storage;

        protected GenericCryptoDataStorage(string path)
        {
            Path = path;
        }

        [Inject]
        public ICryptoStorage Storage
        {
            get { return _storage ?? (_storage = new CryptoJsonStorage()); }
            set { _storage = value; }
        }

        protected string Path { get; set; }

        /// <summary>
        /// A missing or unreadable file throws.
        /// </summary>
        public virtual T Load()
        {
            return Storage.Load<T>(Path);
        }

        public IEnumerable<T> LoadAll()
        {
            return new[] { Load() };
        }

        public virtual void Save(T data)
        {
            Storage.Save(data, Path);
        }
    }
}
