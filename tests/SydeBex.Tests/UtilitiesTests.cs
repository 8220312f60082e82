/*
 * Tests the static ConfigAppDomain settings and the ApplicationData helpers. Settings are stored
 * under string keys. Paths are built as roaming AppData, then product, then sub product, with
 * optional override folders. The tests also cover XML save and load, file rename, copy and
 * indexing, and Revit library path entries. Because ConfigAppDomain keeps its values statically,
 * the constructor points the product key at a unique name and resets every sub-product key before
 * each test, and Dispose deletes that product folder afterwards. Tests therefore start from the
 * "Common" sub folder with no static-folder or hack override.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using SydeBex.Utilities.AppDomainUtils;
using Xunit;
using static SydeBex.Utilities.AppDomainUtils.ApplicationData;
using Component = Ac.Products.Component;
using ComponentParameter = Ac.Products.Parameter;

namespace SydeBex.Tests
{
    /// <summary>
    /// Plain public read/write properties give the XML helpers something to save and read back.
    /// </summary>
    public class SampleSettings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// A second type lets tests read a file as the wrong type.
    /// </summary>
    public class OtherSettings
    {
        public bool Flag { get; set; }
    }

    public class UtilitiesTests : IDisposable
    {
        private static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// A fresh Guid in "N" form (32 hex digits, no hyphens) keeps each test's folder apart from
        /// other runs and from real product data.
        /// </summary>
        private readonly string _product = "AppDataTests_" + Guid.NewGuid().ToString("N");
        private readonly string _root;

        public UtilitiesTests()
        {
            _root = Path.Combine(AppData, _product);
            ConfigAppDomain.SetValue("ApplicationData_ProductC24", _product);
            ConfigAppDomain.SetValue("ApplicationData_SubProductC24", "Common");
            // Setting these keys to null clears overrides left by an earlier test, since the
            // values are static.
            ConfigAppDomain.SetValue("ApplicationData_SubProductC24CLT", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductC24StaticFolder", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductC24_HACK", null);
        }

        public void Dispose()
        {
            if (Directory.Exists(_root))
            {
                // Recursive delete removes every file and sub folder a test made under the product
                // folder.
                Directory.Delete(_root, true);
            }
        }

        [Fact]
        public void InitAppDomain_StoresTheValuesThatTheGettersRead()
        {
            ConfigAppDomain.SetActiveFunction("running");

            // InitAppDomain stores the help URL, display name and sub product, and clears the
            // active function set just before, so the getter gives "".
            ConfigAppDomain.InitAppDomain("de", _product, "Sub", "https://help.test/x", "Display name");

            Assert.Equal("https://help.test/x", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Display name", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("Sub", ConfigAppDomain.GetValue("ApplicationData_SubProductC24", ""));
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        }

        [Fact]
        public void SubProductChecks_MatchTheExactValueUnderTheirKeys()
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductC24", "CLT");
            // "CLT" under the SubProductC24 key marks wood framing CLT, and not smart
            // documentation.
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

            ConfigAppDomain.SetValue("ApplicationData_SubProductC24", "clt");
            // The match is exact and case-sensitive, so "clt" satisfies neither check.
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

            ConfigAppDomain.SetValue("ApplicationData_SubProductC24CLT", "DOCUMENTATION");
            // Smart documentation is read from the separate SubProductC24CLT key.
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void GetHelpAdress_ReadsTheUrlStoredUnderTheAppGuid()
        {
            // The help URL is looked up under the component's AppGuid value followed by "HelpUrl",
            // here "guid-1HelpUrl".
            ConfigAppDomain.SetValue("guid-1HelpUrl", "https://help.test/guid-1");
            var component = new Component { Parameters = { new ComponentParameter { Key = "AppGuid", Value = "guid-1" } } };
            var blank = new Component { Parameters = { new ComponentParameter { Key = "AppGuid", Value = " " } } };

            Assert.Equal("https://help.test/guid-1", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(blank));
            // A missing AppGuid, a blank one, or a null component all give "" instead of throwing.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(null));
        }

        [Fact]
        public void GetFileName_ActsOnAnExistingFileAsAsked()
        {
            string dir = Path.Combine(_root, "Common", "logs");
            // The forward slash in the name becomes a sub folder under the product and "Common",
            // and that folder is created on the way.
            string path = GetFileName("logs/a.xml", FileExistsAction.None);
            Assert.Equal(dir + "\\a.xml", path);
            Assert.True(Directory.Exists(dir));

            File.WriteAllText(path, "x");
            // With None an existing file is left alone and its path is returned unchanged.
            Assert.Equal(path, GetFileName("logs/a.xml", FileExistsAction.None));
            Assert.Equal(Path.Combine(dir, "a1.xml"), GetFileName("logs/a.xml", FileExistsAction.AddIndex));
            File.WriteAllText(Path.Combine(dir, "a1.xml"), "x");
            // AddIndex picks the lowest free number: a1.xml first, then a2.xml once a1.xml exists,
            // with the original kept.
            Assert.Equal(Path.Combine(dir, "a2.xml"), GetFileName("logs/a.xml", FileExistsAction.AddIndex));
            Assert.True(File.Exists(path));

            Assert.Equal(path, GetFileName("logs/a.xml", FileExistsAction.DeleteOrAddIndex));
            // DeleteOrAddIndex deletes the existing file and hands back the original path. The
            // bool overload with true, below, does the same.
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "x");
            Assert.Equal(path, GetFileName("logs/a.xml", true));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileName_CleansTheNameAndFollowsTheStaticFolderAndHackKeys()
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductC24", "DOCUMENTATION");
            // Characters invalid in file names are replaced by '_', so "a:b?.xml" becomes
            // "a_b_.xml".
            Assert.Equal(Path.Combine(_root, "Common") + "\\a_b_.xml", GetFileName("a:b?.xml", false));

            ConfigAppDomain.SetValue("ApplicationData_SubProductC24StaticFolder", "Static");
            // The StaticFolder key replaces the sub-product folder.
            Assert.Equal(Path.Combine(_root, "Static") + "\\c.xml", GetFileName("c.xml", false));

            ConfigAppDomain.SetValue("ApplicationData_SubProductC24_HACK", "Hack");
            // The HACK key wins over the StaticFolder key, and the parameterless folder getter
            // follows it too.
            Assert.Equal(Path.Combine(_root, "Hack") + "\\c.xml", GetFileName("c.xml", false));
            Assert.Equal(Path.Combine(_root, "Hack"), GetApplicationDataAndToolFolder());
        }

        [Fact]
        public void FolderHelpers_CreateTheFolderOnlyWhenAsked()
        {
            // The folder-in helper creates by default, while the tool-folder getter only creates
            // when passed true.
            Assert.True(Directory.Exists(GetFolderInApplicationDataAndToolFolder("Data")));
            Assert.False(Directory.Exists(GetFolderInApplicationDataAndToolFolder("Later", false)));
            Assert.True(Directory.Exists(GetApplicationDataAndToolFolder("Tool", true)));
            Assert.False(Directory.Exists(GetApplicationDataAndToolFolder("OtherTool")));
        }

        [Fact]
        public void SerializeXml_ThenDeserializeXml_ReadsTheLastSavedObject()
        {
            SerializeXml(new SampleSettings { Name = "first", Count = 3 }, "settings.xml");
            // Saving under the same name overwrites the earlier file, so only the second object is
            // read back.
            SerializeXml(new SampleSettings { Name = "second", Count = 4 }, "settings.xml");

            var read = (SampleSettings)DeserializeXml(typeof(SampleSettings), "settings.xml");

            Assert.Equal("second", read.Name);
            Assert.Equal(4, read.Count);
        }

        [Fact]
        public void DeserializeXml_GivesNullForAMissingFileAndWhenAskedForAnotherType()
        {
            Assert.Null(DeserializeXml(typeof(SampleSettings), "missing.xml"));

            SerializeXml(new OtherSettings { Flag = true }, "other.xml");
            string path = GetFilePath("other.xml");
            // Reading as the wrong type gives null when true is passed, and
            // InvalidOperationException by default.
            Assert.Null(DeserializeXmlFromPath(typeof(SampleSettings), path, true));
            Assert.Throws<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(SampleSettings), path));

            File.WriteAllText(path, "not xml");
            // Content that is not XML follows the same rule: null when asked to swallow, an
            // exception otherwise.
            Assert.Null(DeserializeXml(typeof(OtherSettings), "other.xml", true));
            Assert.Throws<InvalidOperationException>(() => DeserializeXml(typeof(OtherSettings), "other.xml", false));
        }

        [Fact]
        public void FileHelpers_RenameCopyAndResolveInAGivenFolder()
        {
            File.WriteAllText(GetFileName("old.txt", false), "content");
            // Rename works on names inside the current sub-product folder, not on full paths.
            RenameFile("old.txt", "new.txt");
            Assert.False(File.Exists(GetFilePath("old.txt")));
            Assert.Equal("content", File.ReadAllText(GetFilePath("new.txt")));

            Assert.Equal("content", File.ReadAllText(CopyFile2IsolatedStorage(GetFilePath("new.txt"), "copy.txt")));
            // Copying from a missing source gives string.Empty instead of a path.
            Assert.Equal(string.Empty, CopyFile2IsolatedStorage(Path.Combine(_root, "none.txt"), "copy2.txt"));

            string folder = Path.Combine(_root, "in", "folder");
            // The nested folder does not exist beforehand, so GetFileNameInFolder creates it
            // before the write.
            File.WriteAllText(GetFileNameInFolder("f.txt", folder, FileExistsAction.AddIndex), "x");
            Assert.Equal(Path.Combine(folder, "f1.txt"), GetFileNameInFolder("f.txt", folder, FileExistsAction.AddIndex));
            Assert.True(CheckWritePermissionsInApplicationDataFolder(folder));
        }

        [Fact]
        public void GetFileNameInUserLocal_DeletesAnExistingFileOnlyWithDelete()
        {
            string local = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _product);
            try
            {
                string path = GetFileNameInUserLocal(_product, "u.txt", FileExistsAction.None);
                File.WriteAllText(path, "x");

                // Unlike GetFileName, AddIndex here returns the existing path unchanged and keeps
                // the file.
                Assert.Equal(path, GetFileNameInUserLocal(_product, "u.txt", FileExistsAction.AddIndex));
                Assert.True(File.Exists(path));
                GetFileNameInUserLocal(_product, "u.txt", FileExistsAction.Delete);
                Assert.False(File.Exists(path));
            }
            finally
            {
                // Dispose only cleans the roaming folder, so the local one is removed here.
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void LibraryPaths_AreSetReplacedAndRemovedInEverySpelling()
        {
            var app = new UIControlledApplication();

            SetLibraryPaths(app, "Lib", "/a");
            // Each call stores the path under the name prefixed with "T4B ", and the second call
            // replaces the first value.
            SetLibraryPaths(app, "Lib", "/b");
            Assert.Equal(new Dictionary<string, string> { { "T4B Lib", "/b" } }, app.ControlledApplication.GetLibraryPaths());

            IDictionary<string, string> paths = app.ControlledApplication.GetLibraryPaths();
            paths.Add("Lib", "/c");
            paths.Add("T4R Lib", "/d");
            paths.Add("Other", "/e");
            app.ControlledApplication.SetLibraryPaths(paths);

            // Removal drops the bare name and both the "T4B " and "T4R " prefixed entries, leaving
            // unrelated keys.
            RemoveLibraryPath(app, "Lib", "/b");
            Assert.Equal(new[] { "Other" }, app.ControlledApplication.GetLibraryPaths().Keys);
        }
    }
}
