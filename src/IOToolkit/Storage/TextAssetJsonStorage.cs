using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Assets.Scripts.IOToolkit.Storage
{
    /// <summary>
    /// Reads one T from each text asset of a Resources folder. Text assets are read-only.
    /// </summary>
    public abstract class TextAssetJsonStorage<T> : IDataStorage<T>
    {
        private readonly string _folder;
        private readonly IFileSystemService _fileSystem = new TextAssetFileSystemService();

        protected TextAssetJsonStorage(string folder)
        {
            _folder = folder.TrimEnd('/');
        }

        /// <summary>
        /// The first item of the folder, or the default when it holds none.
        /// </summary>
        public T Load()
        {
            return LoadAll().FirstOrDefault();
        }

        public IEnumerable<T> LoadAll()
        {
            return _fileSystem
                .GetFilesFromPath(_folder)
                .Select(f => JsonConvert.DeserializeObject<T>(_fileSystem.ReadFile(f.Path)))
                .ToList();
        }

        public void Save(T data)
        {
            throw new NotSupportedException("Text assets are read-only.");
        }
    }
}
