/*
 * Base for string loaders. StringPath is the subfolder name that ContentStringLoader resolves
 * under the given base path.
 */
using Assets.Scripts.IOToolkit.Resources.Data;

namespace Assets.Scripts.IOToolkit.Resources.Loader.Strings
{
    public abstract class BaseStringLoader : IResourceLoader<string>
    {
        protected string StringPath = "Strings";

        public abstract ResourceCollection<string> LoadResources(string path);

        public abstract ResourceCollection<string> LoadResources(string path, Language lang);
    }
}
