using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Assets.Scripts.IOToolkit.Storage
{
    /// <summary>
    /// Keeps objects as Json.NET text in files of the file system service. Encode and Decode let a
    /// subclass change the text between the JSON and the file.
    /// </summary>
    public class JsonStorage : StorageBase
    {
        public JsonStorage()
        {
            FileSystem = new FileSystemService();
        }

        [Inject]
        public IFileSystemService FileSystem { get; set; }

        /// <summary>
        /// A missing file throws, as the file system service does.
        /// </summary>
        public override T Load<T>(string path)
        {
            return JsonConvert.DeserializeObject<T>(Decode(FileSystem.ReadFile(path)));
        }

        public override IEnumerable<T> LoadAll<T>(string path)
        {
            return FileSystem.GetFilesFromPath(path).Select(f => Load<T>(f.Path)).ToList();
        }

        /// <summary>
        /// Creates the file's folder when it is missing; an existing file is overwritten.
        /// </summary>
        public override void Save<T>(T data, string path)
        {
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            FileSystem.WriteFile(Encode(JsonConvert.SerializeObject(data)), path);
        }

        /// <summary>
        /// Every Save writes at once, so nothing is pending.
        /// </summary>
        public override void Flush()
        {
        }

        public override void Delete(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        protected virtual string Encode(string json)
        {
            return json;
        }

        protected virtual string Decode(string text)
        {
            return text;
        }
    }
}
