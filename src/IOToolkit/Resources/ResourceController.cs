/*
 * Looks values up by key with a fallback chain: the current language collection first, then the
 * default collection, then the key itself. SetLanguage must run before GetValue or GetAllValues,
 * because both collections start out null. The default collection is loaded from the base path
 * with no language, only once. A current language equal to the default shares that same
 * collection.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Resources.Loader;

namespace Assets.Scripts.IOToolkit.Resources
{
    public sealed class ResourceController<T> where T : class
    {
        private readonly string _basePath;
        private readonly IResourceLoader<T> _resourceLoader;
        private ResourceCollection<T> _defaultCollection;
        private ResourceCollection<T> _currentLanguageCollection;

        public ResourceController(string basePath, IResourceLoader<T> resourceLoader)
        {
            _basePath = basePath;
            _resourceLoader = resourceLoader;
        }

        public T GetValue(string key)
        {
            T result;
            if (_currentLanguageCollection.TryGetValue(key, out result) || _defaultCollection.TryGetValue(key, out result))
            {
                return result;
            }
            // For T = string, a missing key returns the key text itself. For any other T, the as
            // cast yields null.
            return key as T;
        }

        public IEnumerable<KeyValuePair<string, T>> GetAllValues()
        {
            // Only the current language's entries are returned, so keys that exist only in the
            // default collection are left out. ToList returns a snapshot.
            return _currentLanguageCollection.ToList();
        }

        public void SetLanguage(Language currLang, Language defaultLang)
        {
            // The default collection is never reloaded. Later changes to defaultLang do not affect
            // what is loaded.
            if (_defaultCollection == null)
            {
                _defaultCollection = _resourceLoader.LoadResources(_basePath);
            }
            // This comparison uses Language's Locale equality. Separate instances with the same
            // locale therefore reuse the default collection instead of loading again.
            if (currLang != defaultLang)
            {
                _currentLanguageCollection = _resourceLoader.LoadResources(_basePath, currLang);
            }
            else
            {
                _currentLanguageCollection = _defaultCollection;
            }
        }

        /// <summary>
        /// Treats two pairs as equal when their keys match, ignoring the values. A null key throws.
        /// </summary>
        private class ResourceComparer<T1> : IEqualityComparer<KeyValuePair<string, T1>>
        {
            #region Implementation of IEqualityComparer<in KeyValuePair<string,T>>

            public bool Equals(KeyValuePair<string, T1> x, KeyValuePair<string, T1> y)
            {
                return x.Key.Equals(y.Key);
            }

            public int GetHashCode(KeyValuePair<string, T1> obj)
            {
                return obj.Key.GetHashCode();
            }

            #endregion Implementation of IEqualityComparer<in KeyValuePair<string,T>>
        }
    }
}
