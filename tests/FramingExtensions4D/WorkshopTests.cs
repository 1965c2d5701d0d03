/*
 * Exercises view renaming, type-identity matching and frame curve validation against a document
 * whose views are fixed per test. The constructor adds one view holding the name the rename tests
 * collide with and one view they rename. The warning and absence checks read the static assembly
 * error log by element, so entries left by other tests do not affect the result.
 */
using System.Linq;
using Autodesk.Revit.DB;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using GarroRio.Revit.FramingExtensions4D.Classes.Framing.Update;
using GarroRio.Revit.FramingExtensions4D.Classes.WorkShop;
using GarroRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using GarroRio.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace Tests.FramingExtensions4D;

public class WorkshopTests
{
    private readonly Document _doc = new Document();
    private readonly View _taken;
    private readonly View _view;

    public WorkshopTests()
    {
        // This name is the collision target: with prefix "A-" and name "bc1", the requested name
        // "A-bc1" is already held by this view.
        _taken = _doc.Add(new View { Name = "A-bc1" });
        _view = _doc.Add(new View { Name = "A-old" });
    }

    [Fact]
    public void SetViewNameSetsAFreeName()
    {
        Assert.True(new ViewConfigItem().SetViewName(_view, "bc2", "A-"));
        Assert.Equal("A-bc2", _view.Name);
    }

    [Fact]
    public void SetViewNameOntoATakenNameWarnsAndFails()
    {
        Assert.False(new ViewConfigItem().SetViewName(_view, "bc1", "A-"));
        Assert.Equal("A-old", _view.Name);
        // The log is static and outlives each test, but each test gets a fresh view instance, so
        // filtering on it finds only this test's entry.
        var warning = AssemblyErrorLoger.Items.Single(item => item.Element == _view);
        Assert.Equal(ReportItemType.Warning, warning.Type);
        Assert.Contains("'A-bc1'", warning.Message);
    }

    [Fact]
    public void SetViewNameWithRetryTakesTheNumberedName()
    {
        // With the retry flag, the call still reports false, yet the view gets "1" appended to the
        // taken name ("A-bc1" becomes "A-bc11") while the holder of "A-bc1" keeps its name.
        Assert.False(new ViewConfigItem().SetViewName(_view, "bc1", "A-", true));
        Assert.Equal("A-bc11", _view.Name);
        Assert.Equal("A-bc1", _taken.Name);
    }

    [Fact]
    public void SetViewNameWithoutViewOrNameChangesNothing()
    {
        // A null view or a whitespace-only name counts as success but renames nothing and logs
        // nothing.
        Assert.True(new ViewConfigItem().SetViewName(null, "bc3"));
        Assert.True(new ViewConfigItem().SetViewName(_view, " "));
        Assert.Equal("A-old", _view.Name);
        Assert.DoesNotContain(AssemblyErrorLoger.Items, item => item.Element == _view);
    }

    [Fact]
    public void IsEqaulToMatchesTheThreeKeysOnly()
    {
        // Width and depth differ on purpose (1 and 2 against 5 and 6), so equality rests only on
        // family name, type name and UID; changing the UID alone breaks it.
        var info = new OriginalTypeInfoNotFoundInCurrentProject("Family", "Type", "uid", 1, 2);
        var same = new SerializedType { TypeFamilyName = "Family", TypeName = "Type", TypeUID = "uid", Width = 5, Depth = 6 };
        Assert.True(info.IsEqaulTo(same));
        Assert.True(info.IsEqaulTo((CommonTypeInfoBase)same));
        same.TypeUID = "other";
        Assert.False(info.IsEqaulTo(same));
        Assert.False(info.IsEqaulTo((CommonTypeInfoBase)same));
        Assert.False(info.IsEqaulTo((SerializedType)null));
        Assert.False(info.IsEqaulTo((CommonTypeInfoBase)null));
    }

    [Fact]
    public void EmptyValidatorAcceptsAnyCurve()
    {
        var validator = new EmptyValidator();
        Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
        // A null curve is accepted too, so this validator never rejects input.
        Assert.True(validator.IsCurveValidForFrame(null));
    }
}
