/*
 * Checks that SetLibraryPaths replaces a component's library entries, bare or "T4R"-prefixed, with
 * a single "T4B"-prefixed entry while leaving other entries alone, and that both removal methods
 * drop the component's entry.
 */
using Autodesk.Revit.UI;
using GarroRio.Utilities.AppDomainUtils;
using Xunit;

namespace Tests.Utilities;

public class LibraryPathTests
{
    [Fact]
    public void SetLibraryPathsKeepsOnlyThePrefixedEntry()
    {
        var application = new UIControlledApplication();
        var table = application.ControlledApplication.GetLibraryPaths();
        table.Add("Framing", "old bare");
        table.Add("T4R Framing", "old T4R");
        table.Add("Other", "other");
        application.ControlledApplication.SetLibraryPaths(table);

        ApplicationData.SetLibraryPaths(application, "Framing", "/lib/framing");

        var paths = application.ControlledApplication.GetLibraryPaths();
        // Two entries remain: "Framing" and "T4R Framing" are gone, "T4B Framing" is added, and
        // "Other" is untouched.
        Assert.Equal(2, paths.Count);
        Assert.Equal("/lib/framing", paths["T4B Framing"]);
        Assert.Equal("other", paths["Other"]);
    }

    [Fact]
    public void RemoveLibraryPathsDropTheComponentsEntries()
    {
        var application = new UIControlledApplication();
        ApplicationData.SetLibraryPaths(application, "Framing", "/lib/framing");
        // Removal by component name alone empties the table; the next block shows that removal by
        // name and path does the same.
        ApplicationData.RemoveFromLibraryPath(application, "Framing");
        Assert.Empty(application.ControlledApplication.GetLibraryPaths());

        ApplicationData.SetLibraryPaths(application, "Framing", "/lib/framing");
        ApplicationData.RemoveLibraryPath(application, "Framing", "/lib/framing");
        Assert.Empty(application.ControlledApplication.GetLibraryPaths());
    }
}
