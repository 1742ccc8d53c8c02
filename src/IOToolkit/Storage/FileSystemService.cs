/*
 * Lists subfolders and files of a directory and reads or writes whole text files with System.IO,
 * leaving out Unity .meta files from file listings.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Assets.Scripts.IOToolkit.Storage
{
	public class FileSystemService : IFileSystemService
	{
		private const string UnityFileExtension = ".meta";

		public FileSystemService()
		{
		}

		public ICollection<StorageFolder> GetFoldersFromPath(string path)
		{
			// Name is the last path segment; Path keeps the full path as returned by Directory.
			return Directory
				.GetDirectories(path)
				.Select(dir => new StorageFolder { Path = dir, Name = Path.GetFileName(dir) })
				.ToList();
		}

		public ICollection<StorageFile> GetFilesFromPath(string path)
		{
			return Directory
				.GetFiles(path)
				.Select(f => new StorageFile { Name = Path.GetFileName(f), Path = f })
				.Where(f => !f.Name.EndsWith(UnityFileExtension))
				.ToList();
		}

		public string ReadFile(string filePath)
		{
			return File.ReadAllText(filePath);
		}

		public void WriteFile(string content, string filePath)
		{
			File.WriteAllText(filePath, content);
		}

		public string GetItemPath(string path, string itemName)
		{
			return Path.Combine(path, itemName);
		}
	}
}
