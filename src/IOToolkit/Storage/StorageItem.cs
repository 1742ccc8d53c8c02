/*
 * Named storage entries whose equality depends on Path alone. Name never takes part, and
 * StorageFile and StorageFolder add nothing but their own type.
 */
using System;

namespace Assets.Scripts.IOToolkit.Storage
{
    public class StorageItem : IEquatable<StorageItem>
    {
        public string Name { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// The typed comparison ignores runtime type, so a file and a folder with the same path are
        /// equal here. Equals(object) demands identical types, so the same pair is unequal there.
        /// </summary>
        public bool Equals(StorageItem other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(Path, other.Path);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // ReSharper disable once PossibleNullReferenceException
            if (obj.GetType() != GetType()) return false;
            return Equals((StorageItem)obj);
        }

        public override int GetHashCode()
        {
            // A null path hashes to 0, which is consistent with two null-path items comparing
            // equal.
            return Path?.GetHashCode() ?? 0;
        }
    }

    public class StorageFile : StorageItem {}
    public class StorageFolder : StorageItem {}
}
