/*
 * Read-only file service over text assets loaded through Unity's Resources. Paths are relative to
 * a Resources folder, and file names are asset names without extensions. Listing folders and
 * writing files are not supported and throw NotSupportedException. GetItemPath joins a folder and
 * an asset name the same way file listings build their Path values, so those paths can be passed
 * back to ReadFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Assets.Scripts.IOToolkit.Storage
{
    using UnityEngine;

    public class TextAssetFileSystemService : IFileSystemService
    {
        public TextAssetFileSystemService()
        {
        }

        public ICollection<StorageFolder> GetFoldersFromPath(string path)
        {
            throw new NotSupportedException();
        }

        public ICollection<StorageFile> GetFilesFromPath(string path)
        {
            // LoadAll finds every TextAsset under the path, including assets in its subfolders,
            // but each Path is built from the given folder and the bare asset name.
            return Resources
                    .LoadAll<TextAsset>(path)
                    .Select(ta => new StorageFile
                    {
                        Name = ta.name,
                        Path = GetItemPath(path, ta.name)
                    })
                    .Distinct()
                    .ToList();
        }

        public string ReadFile(string filePath)
        {
            // filePath must name an existing TextAsset in a Resources folder, given without its
            // extension.
            return Resources.Load<TextAsset>(filePath).text;
        }

        public void WriteFile(string content, string filePath)
        {
            throw new NotSupportedException();
        }

        public string GetItemPath(string path, string itemName)
        {
            return Path.Combine(path, itemName);
        }
    }
}
