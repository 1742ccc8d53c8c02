/*
 * Loads string resources from text files. It resolves the StringPath folder under a base path, and
 * optionally a locale subfolder inside it. It then reads every file there through the file system
 * service and lets the subclass parse each file into one shared collection.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Storage;

namespace Assets.Scripts.IOToolkit.Resources.Loader.Strings
{
    public abstract class ContentStringLoader : BaseStringLoader
    {
        private readonly IFileSystemService _filesystemService;

        /// <summary>
        /// Caches the last resolved strings path; it is resolved again when the path argument changes.
        /// </summary>
        private string _stringPath;

        /// <summary>
        /// This is the path argument that _stringPath was resolved from, and it is compared on each
        /// call.
        /// </summary>
        private string _stringPathSource;

        protected abstract void ProcessAndAddToResources(ResourceCollection<string> resources, string content);

        protected ContentStringLoader(IFileSystemService filesystemService)
        {
            _filesystemService = filesystemService;
        }

        public override ResourceCollection<string> LoadResources(string path)
        {
            return GetResources(GetStringsPath(path));
        }

        public override ResourceCollection<string> LoadResources(string path, Language lang)
        {
            // For base path P and French, the folder is GetItemPath(GetItemPath(P, "Strings"),
            // "fr"). A null lang throws NullReferenceException.
            return GetResources(_filesystemService.GetItemPath(GetStringsPath(path), lang.Locale));
        }

        private ResourceCollection<string> GetResources(string path)
        {
            var files = _filesystemService.GetFilesFromPath(path);
            var localizedStrings = new ResourceCollection<string>();

            // Files are read in the order GetFilesFromPath returns them. All of them feed one
            // collection, so how a key that repeats across files is handled depends on the
            // subclass.
            foreach (var content in files.Select(file => _filesystemService.ReadFile(file.Path)))
            {
                ProcessAndAddToResources(localizedStrings, content);
            }
            return localizedStrings;
        }

        private string GetStringsPath(string path)
        {
            // The null check covers the first call. A different path replaces the cache, so
            // alternating between two paths resolves again on every call.
            if (_stringPath == null || _stringPathSource != path)
            {
                _stringPathSource = path;
                _stringPath = _filesystemService.GetItemPath(path, StringPath);
            }
            return _stringPath;
        }
    }
}
