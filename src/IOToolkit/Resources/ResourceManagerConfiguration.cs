using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Resources.Loader;

namespace Assets.Scripts.IOToolkit.Resources
{
    /// <summary>
    /// What ResourceManager.SetConfiguration needs: the languages, the string loader and the base
    /// path of the resources.
    /// </summary>
    public class ResourceManagerConfiguration
    {
        public ResourceManagerConfiguration()
        {
        }

        public Language DefaultLanguage { get; set; }
        public IResourceLoader<string> StringLoader { get; set; }
        public ICollection<Language> SupportedLanguages { get; set; }
        public string ResourcesPath { get; set; }
    }
}
