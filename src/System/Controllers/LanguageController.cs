/*
 * Chooses the UI language at load time and stores the choice in the saved options. Load restores
 * the stored locale when there is one and otherwise adopts the resource manager's current
 * language. Both paths go through SetLanguage, which applies the language and writes its locale
 * back, so a locale is recorded after Load.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Resources.Data;

namespace Assets.Scripts.System.Controllers
{
    public class LanguageController : IDataController
    {
        public LanguageController()
        {
        }
        #region Dependencies

        [Inject]
        public MetricsController MetricsController { get; set; }

        #endregion Dependencies

        #region Loading

        public void Load()
        {
            IsLanguageConfigured = !string.IsNullOrEmpty(MetricsController.Metrics.OptionsData.Language);
            if (IsLanguageConfigured)
            {
                // First throws if the stored locale is not one of the five supported languages.
                SetLanguage(GetSupportedLanguages().First(l => l.Locale == MetricsController.Metrics.OptionsData.Language));
            }

            if (!IsLanguageConfigured)
            {
                SetLanguage(ResourceManager.Instance.CurrentLanguage);
            }
        }

        #endregion Loading

        #region Saving

        public void Save()
        {
        }

        #endregion Saving

        public bool IsLanguageConfigured { get; private set; }

        /// <summary>
        /// A new list is built on each call, so callers may modify it freely.
        /// </summary>
        public ICollection<Language> GetSupportedLanguages()
        {
            return new List<Language>(new[]
                                      {
                                          Languages.English,
                                          Languages.Portuguese,
                                          Languages.Spanish,
                                          Languages.French,
                                          Languages.German,
                                      });
        }

        public void SetLanguage(Language lang)
        {
            ResourceManager.Instance.SetCurrentLanguage(lang);
            MetricsController.Metrics.OptionsData.Language = lang.Locale;
        }
    }
}
