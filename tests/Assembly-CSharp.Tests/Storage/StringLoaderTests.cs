/*
 * Loads property-style string files from a temporary data folder and checks language lookup:
 * German values win, keys absent there fall back to the default root file, and unknown keys come
 * back as themselves.
 */
using System.IO;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Resources.Loader;
using Assets.Scripts.IOToolkit.Storage;
using Xunit;

namespace Assembly_CSharp.Tests.Storage
{
    public class StringLoaderTests
    {
        [Fact]
        public void StringsFileSetsTheCurrentLanguageAndFallsBackToTheDefault()
        {
            var data = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(data, "Strings", "de"));
            File.WriteAllText(Path.Combine(data, "Strings", "strings.txt"),
                "\uFEFF# default strings\r\nStart=Start\r\nQuit=Exit\r\nHelp=Line one\\nLine two\r\n\r\nQuit=Leave\r\n");
            File.WriteAllText(Path.Combine(data, "Strings", "de", "strings.txt"), "! German\nStart=Starten\n");
            var strings = new ResourceController<string>(data, new PropertyStringLoader(new FileSystemService()));

            strings.SetLanguage(Languages.German, Languages.English);

            Assert.Equal("Starten", strings.GetValue("Start"));
            Assert.Equal("Exit", strings.GetValue("Quit"));
            Assert.Equal("Line one\nLine two", strings.GetValue("Help"));
            Assert.Equal("Missing", strings.GetValue("Missing"));
        }
    }
}
