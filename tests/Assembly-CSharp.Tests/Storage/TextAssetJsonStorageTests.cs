using System;
using System.IO;
using System.Linq;
using Assets.Scripts.IOToolkit.Storage;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Storage
{
    public class TextAssetJsonStorageTests
    {
        public class CatalogueItem
        {
            public string Name { get; set; }
        }

        private class CatalogueStorage : TextAssetJsonStorage<CatalogueItem[]>
        {
            public CatalogueStorage() : base("Data/Catalogue/")
            {
            }
        }

        [Fact]
        public void CatalogueLoadsOneArrayPerTextAssetOfItsFolder()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            var folder = Path.Combine(root, "Data", "Catalogue");
            Directory.CreateDirectory(Path.Combine(folder, "old"));
            File.WriteAllText(Path.Combine(folder, "a.json"), "[{\"Name\":\"Blaster\"},{\"Name\":\"Laser\"}]");
            File.WriteAllText(Path.Combine(folder, "b.json"), "[{\"Name\":\"Mine\"}]");
            File.WriteAllText(Path.Combine(folder, "old", "c.json"), "[{\"Name\":\"Old\"}]");
            StandInResources.Root = root;
            try
            {
                var storage = new CatalogueStorage();

                var names = storage.LoadAll().SelectMany(items => items).Select(i => i.Name);

                Assert.Equal(new[] { "Blaster", "Laser", "Mine" }, names);
                Assert.Equal(2, storage.Load().Length);
                Assert.Throws<NotSupportedException>(() => storage.Save(new CatalogueItem[0]));
            }
            finally
            {
                StandInResources.Root = null;
            }
        }
    }
}
