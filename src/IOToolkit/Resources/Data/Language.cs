/*
 * Identifies a language by Locale alone. Name plays no part in equality or hashing, so instances
 * with "en" and different names are equal. The comparison is ordinal and case-sensitive, so "en"
 * and "EN" differ. The == and != operators and the static Equals also require both sides to have
 * the same runtime type.
 */
using System;

namespace Assets.Scripts.IOToolkit.Resources.Data
{
    public class Language : IEquatable<Language>
    {
        public Language()
        {
        }

        public string Name { get; set; }
        public string Locale { get; set; }

        public bool Equals(Language other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Unlike the other equality paths, this one does not compare runtime types.
            return string.Equals(Locale, other.Locale);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((Language)obj);
        }

        public override int GetHashCode()
        {
            // A null Locale hashes to 0, which matches two null locales comparing equal.
            return Locale != null ? Locale.GetHashCode() : 0;
        }

        public static bool operator ==(Language left, Language right)
        {
            // Overload resolution picks the static Equals(Language, Language) below rather than
            // object.Equals, so this does not recurse into ==.
            return Equals(left, right);
        }

        public static bool operator !=(Language left, Language right)
        {
            return !Equals(left, right);
        }

        public static bool Equals(Language x, Language y)
        {
            // This also covers both sides being null, which counts as equal.
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (ReferenceEquals(x, null))
            {
                return false;
            }
            if (ReferenceEquals(y, null))
            {
                return false;
            }
            if (x.GetType() != y.GetType())
            {
                return false;
            }

            return string.Equals(x.Locale, y.Locale);
        }
    }
}
