/*
 * File-system access: lists the folders and files under a path, reads and writes file text, and
 * builds an item's path. WriteFile takes the content first and the path second.
 */
using System.Collections.Generic;

namespace Assets.Scripts.IOToolkit.Storage
{
    public interface IFileSystemService
    {
        ICollection<StorageFolder> GetFoldersFromPath(string path);
        ICollection<StorageFile> GetFilesFromPath(string path);
        string ReadFile(string filePath);
        void WriteFile(string content, string filePath);
        string GetItemPath(string path, string itemName);
    }
}
