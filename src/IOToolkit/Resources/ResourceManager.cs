using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Resources.Loader;
using Assets.Scripts.IOToolkit.Storage;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Resources
{
    /// <summary>
    /// Component that allows retrieval and manipulation of resources.
    /// </summary>
    public class ResourceManager
    {
        /// <summary>
        /// Initialization singleton
        /// </summary>
        static ResourceManager()
        {
            // The instance is created before SetConfiguration runs because SetConfiguration writes
            // through Instance.
            Instance = new ResourceManager();

            const string path = "Data";

            var configuration = new ResourceManagerConfiguration
            {
                DefaultLanguage = Languages.English,
                StringLoader = new PropertyStringLoader(new TextAssetFileSystemService()),
                SupportedLanguages = Languages.KnownLanguages,
                ResourcesPath = path

            };

            // This also sets the current language to the default, so LanguageChanged fires once
            // during static construction, before any subscriber can exist.
            SetConfiguration(configuration);
        }

        /// <summary>
        /// Triggers each time the language is changed.
        /// </summary>
        public event EventHandler LanguageChanged;

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static ResourceManager Instance { get; private set; }

        /// <summary>
        /// Gets the default language.
        /// </summary>
        public Language DefaultLanguage { get; private set; }

        /// <summary>
        /// Gets the current language in use.
        /// </summary>
        public Language CurrentLanguage { get; private set; }

        /// <summary>
        /// Gets the supported languages.
        /// </summary>
        public ICollection<Language> SupportedLanguages { get; set; }

        /// <summary>
        /// Gets the String's controller.
        /// </summary>
        public ResourceController<string> StringResources { get; set; }

        /// <summary>
        /// Shorthand for looking a key up in the string resources of the current language.
        /// </summary>
        public static string GetString(string key)
        {
            return Instance.StringResources.GetValue(key);
        }


        /// <summary>
        /// Replaces the string controller with a new one and resets the current language to the
        /// configured default.
        /// </summary>
        public static void SetConfiguration(ResourceManagerConfiguration config)
        {
            Instance.DefaultLanguage = config.DefaultLanguage;
            Instance.SupportedLanguages = config.SupportedLanguages;
            Instance.StringResources = new ResourceController<string>(config.ResourcesPath, config.StringLoader);
            Instance.SetCurrentLanguage(Instance.DefaultLanguage);
        }

        /// <summary>
        /// The default language is passed along with the chosen one to the string controller.
        /// </summary>
        public void SetCurrentLanguage(Language l)
        {
            CurrentLanguage = l;
            StringResources.SetLanguage(CurrentLanguage, DefaultLanguage);
            OnLanguageChanged();
        }

        /// <summary>
        /// The handler is copied to a local first so a subscriber removed on another thread between
        /// the check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnLanguageChanged()
        {
            var handler = LanguageChanged;
            handler?.Invoke(this, EventArgs.Empty);
        }
    }
}
