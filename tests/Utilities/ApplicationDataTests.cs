/*
 * Tests how ApplicationData builds file paths under the redirected application-data folders,
 * handles existing files, picks folders from domain settings, and serialises XML. Each test gets a
 * fresh AppDataFolder that is disposed afterwards. The "AppDomain" collection keeps these tests
 * from running alongside others that change the same static settings and environment.
 */
using System;
using System.IO;
using GarroRio.Utilities.AppDomainUtils;
using Xunit;
using static GarroRio.Utilities.AppDomainUtils.ApplicationData;

namespace Tests.Utilities;

/// <summary>
/// Public read-write properties and an implicit parameterless constructor are what the XML round
/// trip needs.
/// </summary>
public class Settings
{
    public string Name { get; set; }
    public int Count { get; set; }
}

[Collection("AppDomain")]
public class ApplicationDataTests : IDisposable
{
    private readonly AppDataFolder _appData = new AppDataFolder();

    public void Dispose() => _appData.Dispose();

    /// <summary>
    /// With all folder settings cleared, GetFileName places files in this default "GarroRio/Tools"
    /// folder under the roaming root.
    /// </summary>
    private string ToolFolder => Path.Combine(_appData.Root, "GarroRio", "Tools");

    [Fact]
    public void GetFileNameActsOnAnExistingFile()
    {
        var path = GetFileName("a.xml", FileExistsAction.None);
        // Requested names use backslashes; replacing them lets the result compare with
        // Path.Combine on a platform whose separator is "/".
        Assert.Equal(Path.Combine(ToolFolder, "a.xml"), path.Replace('\\', '/'));
        File.WriteAllText(path, "x");

        // FileExistsAction.None returns the same path and leaves the existing file in place.
        Assert.Equal(path, GetFileName("a.xml", FileExistsAction.None));
        Assert.True(File.Exists(path));
        // AddIndex inserts the lowest free number before the extension: "a1.xml" while only
        // "a.xml" exists, then "a2.xml" once "a1.xml" exists too.
        var first = GetFileName("a.xml", FileExistsAction.AddIndex);
        Assert.EndsWith("a1.xml", first);
        File.WriteAllText(first, "x");
        Assert.EndsWith("a2.xml", GetFileName("a.xml", FileExistsAction.AddIndex));
        GetFileName("a.xml", FileExistsAction.Delete);
        Assert.False(File.Exists(path));

        var local = GetFileNameInUserLocal("GarroRio\\Tools", "a.xml", FileExistsAction.AddIndex);
        // The local variant resolves under the "local" folder the fixture sets as the local data
        // root.
        Assert.Equal(Path.Combine(_appData.Root, "local", "GarroRio", "Tools", "a.xml"), local.Replace('\\', '/'));
        File.WriteAllText(local, "x");
        Assert.EndsWith("a1.xml", GetFileNameInUserLocal("GarroRio\\Tools", "a.xml", FileExistsAction.AddIndex));
    }

    [Fact]
    public void GetFileNameCreatesSubFoldersOfTheName()
    {
        // A backslash-separated subfolder in the name is created on disk, so the file can be
        // written without making the folder first.
        var path = GetFileName("Sub\\a.xml", FileExistsAction.None);
        File.WriteAllText(path, "x");
        Assert.True(File.Exists(Path.Combine(ToolFolder, "Sub", "a.xml")));
    }

    [Theory]
    [InlineData("CLT", "Static")]
    [InlineData("OAK", "Static")]
    [InlineData("DOCUMENTATION", "Static")]
    [InlineData("WALL", "WALL")]
    public void GetFileNameFolderRules(string subProduct, string expectedFolder)
    {
        // CLT, OAK and DOCUMENTATION all resolve to the static-folder setting ("Static"), while
        // any other sub-product, such as WALL, uses its own name as the folder.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH52", subProduct);
        ConfigAppDomain.SetValue("ApplicationData_SubProductH52StaticFolder", "Static");
        Assert.Equal(Path.Combine(_appData.Root, "GarroRio", expectedFolder, "a.xml"),
            GetFileName("a.xml", false).Replace('\\', '/'));

        // Once set, the HACK value takes precedence over both rules above for every sub-product in
        // the theory.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH52_HACK", "Hack");
        Assert.Equal(Path.Combine(_appData.Root, "GarroRio", "Hack", "a.xml"),
            GetFileName("a.xml", false).Replace('\\', '/'));
    }

    [Fact]
    public void SerializeXmlRoundTrip()
    {
        ApplicationData.SerializeXml(new Settings { Name = "n", Count = 3 }, "s.xml");
        var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "s.xml");
        Assert.Equal("n", read.Name);
        Assert.Equal(3, read.Count);
        // A missing file, or reading the file back as an unrelated type with the third argument
        // true, yields null.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));
        Assert.Null(DeserializeXmlFromPath(typeof(System.Collections.Generic.List<string>), GetFilePath("s.xml"), true));
    }

    [Fact]
    public void SerializeXmlWithPreservedDatesKeepsTheOldFileDates()
    {
        var path = GetFileName("d.xml", false);
        File.WriteAllText(path, "old");
        var written = new DateTime(2020, 1, 2, 3, 4, 5);
        File.SetLastWriteTime(path, written);

        SerializeXmlWithPreservedDates(new Settings { Name = "new" }, path);

        Assert.Equal("new", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
        // The new content is written but the earlier last-write time is restored, and the single
        // file left in the folder shows no extra file remains.
        Assert.Equal(written, File.GetLastWriteTime(path));
        Assert.Single(Directory.GetFiles(ToolFolder));
    }

    [Fact]
    public void RenameAndCopyFiles()
    {
        File.WriteAllText(GetFileName("old.txt", false), "content");
        RenameFile("old.txt", "new.txt");
        Assert.False(File.Exists(GetFileName("old.txt", false)));
        Assert.Equal("content", File.ReadAllText(GetFileName("new.txt", false)));

        var copy = CopyFile2IsolatedStorage(GetFileName("new.txt", false), "copy.txt");
        Assert.Equal("content", File.ReadAllText(copy));
        // A source file that does not exist gives an empty string instead of a path.
        Assert.Equal(string.Empty, CopyFile2IsolatedStorage(Path.Combine(_appData.Root, "none"), "copy.txt"));
    }

    [Fact]
    public void GetFileNameInFolderCreatesTheFoldersButNotTheFile()
    {
        var folder = Path.Combine(_appData.Root, "missing");
        // Both "missing" and its "Sub" child are created, but the returned path is neither a file
        // nor a folder yet.
        var path = GetFileNameInFolder("Sub\\a.xml", folder, FileExistsAction.None);
        Assert.True(Directory.Exists(Path.Combine(folder, "Sub")));
        Assert.False(Directory.Exists(path));
        File.WriteAllText(path, "x");
        Assert.True(File.Exists(Path.Combine(folder, "Sub", "a.xml")));
    }
}
