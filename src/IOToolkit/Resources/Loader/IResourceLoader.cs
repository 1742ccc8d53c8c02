/*
 * Loader returning a typed ResourceCollection from a path, with an overload that also takes a
 * Language.
 */
using Assets.Scripts.IOToolkit.Resources.Data;

namespace Assets.Scripts.IOToolkit.Resources.Loader
{
    public interface IResourceLoader<T>
    {
        ResourceCollection<T> LoadResources(string path);
        ResourceCollection<T> LoadResources(string path, Language language);
    }
}
