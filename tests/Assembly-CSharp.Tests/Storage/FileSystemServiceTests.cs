using System.IO;
using System.Linq;
using Assets.Scripts.IOToolkit.Storage;
using Xunit;

namespace Assembly_CSharp.Tests.Storage
{
    public class FileSystemServiceTests
    {
        [Fact]
        public void WrittenFileReadsBackAndEngineMetaFilesAreSkipped()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            var service = new FileSystemService();
            var path = service.GetItemPath(folder, "save.dat");

            service.WriteFile("first", path);
            service.WriteFile("second", path);
            File.WriteAllText(path + ".meta", "engine metadata");

            Assert.Equal("second", service.ReadFile(path));
            Assert.Equal(new[] { "save.dat" }, service.GetFilesFromPath(folder).Select(f => f.Name));
        }
    }
}
