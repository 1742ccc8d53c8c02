/*
 * Holds the five built-in Language instances, created once in the static constructor and listed in
 * KnownLanguages in declaration order. Because equality uses Locale, any Language with "de" equals
 * German, whatever its Name.
 */
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Resources.Data
{
    public static class Languages
    {
        public static readonly Language English;
        public static readonly Language Portuguese;
        public static readonly Language Spanish;
        public static readonly Language French;
        public static readonly Language German;

        public static readonly ICollection<Language> KnownLanguages;

        static Languages()
        {
            English = new Language { Locale = "en", Name = "English" };
            Portuguese = new Language { Locale = "pt", Name = "Português" };
            Spanish = new Language { Locale = "es", Name = "Español" };
            French = new Language { Locale = "fr", Name = "Français" };
            German = new Language { Locale = "de", Name = "Deutsche" };

            // readonly only stops the field from being reassigned. The List itself still accepts
            // Add and Remove.
            KnownLanguages = new List<Language> { English, Portuguese, Spanish, French, German };
        }
    }
}
