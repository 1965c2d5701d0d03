/*
 * Checks how the smart-assemblies tree window turns its settings into tab image paths. xUnit
 * creates the class anew for every test, so each test gets a fresh settings object and a window
 * built on it. Changes to the settings are expected to reach the tabs' image paths with no further
 * call. Tab<T> finds a tab by its type across all tree nodes.
 */
using System.Linq;
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using GarroRio.Revit.FramingExtensions4D.Forms;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace Tests.FramingExtensions4D;

public class SmartAssembliesTreeWindowVMTests
{
    private readonly SmartAssembliesSettingsVM _settings = new SmartAssembliesSettingsVM();
    private readonly SmartAssembliesTreeWindowVM _window;

    public SmartAssembliesTreeWindowVMTests()
    {
        _window = new SmartAssembliesTreeWindowVM(_settings);
    }

    /// <summary>
    /// Single makes the lookup throw if no tab, or more than one tab, of the type exists across all
    /// the nodes.
    /// </summary>
    private T Tab<T>() where T : TreeViewTabProviderBase =>
        _window.TreeNodes.SelectMany(node => node.TabsProvider).OfType<T>().Single();

    [Fact]
    public void BuildsItsFourNodesWithInitialImages()
    {
        // The last two nodes share the DimPriority tag, so a tag alone doesn't pick out one node.
        Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" },
            _window.TreeNodes.Select(node => node.TAG));
        Assert.Equal(6, _window.TreeNodes[0].TabsProvider.Count);
        Assert.Equal("Smart Dimensions", Tab<SmartDimensioningTabProvider>().DisplayName);
        Assert.EndsWith("\\Tabs\\OpeningsTLDC.png", Tab<OpeningsTabProvider>().TabInnerImage);
        Assert.EndsWith("\\Tabs\\CommonDimensioningF.png", Tab<CommonDimensioningInViewTabProvider>().TabInnerImage);
    }

    [Fact]
    public void SettingsChangesRenameTheTabImages()
    {
        // Joining openings and setting the cut size to 6 is expected to change the openings image
        // from OpeningsTLDC to OpeningsTLJDO.
        _settings.JoinOpeningsInOneLine = true;
        _settings.CutIsOpeningIfBiggerThen = 6;
        Assert.EndsWith("\\Tabs\\OpeningsTLJDO.png", Tab<OpeningsTabProvider>().TabInnerImage);

        // Each step builds on the last: nominal-size positioning with joined standard cuts gives
        // StandartCutsNSJ, and also joining non-standard cuts gives NSJALL. The same positioning
        // rule also names the dimensioning-rules image with NS.
        _settings.PositioningRule = DimensionPositioningRules.NominalSize;
        _settings.JoinStandartCuts = true;
        Assert.EndsWith("\\Tabs\\StandartCutsNSJ.png", Tab<StandartCutsTabProvider>().TabInnerImage);
        _settings.JoinStandartAndNonStandartCuts = true;
        Assert.EndsWith("\\Tabs\\StandartCutsNSJALL.png", Tab<StandartCutsTabProvider>().TabInnerImage);
        Assert.EndsWith("\\Tabs\\DimensioningRulesNS.png", Tab<DimensioningRulesTabProvider>().TabInnerImage);

        _settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
        Assert.EndsWith("\\Tabs\\JointDimensionsJ.png", Tab<MeSlitOnEqualityTabProvider>().TabInnerImage);
    }

    [Fact]
    public void NoteUnderlinesAndJoinedCornersNameTheNoteImage()
    {
        // With only corners joined, the note image ends in C. Adding right and top underlines with
        // PutNoteUnderlines on gives TRC.
        var notes = _settings.DimesnionPrioritys.NotePositioningSettings;
        notes.JoinDimensionCorners = true;
        Assert.EndsWith("\\Tabs\\NotePositioningC.png", Tab<NotePositioningTabProvider>().TabInnerImage);
        notes.NoteUnderlineRight = true;
        notes.NoteUnderlineTop = true;
        notes.PutNoteUnderlines = true;
        Assert.EndsWith("\\Tabs\\NotePositioningTRC.png", Tab<NotePositioningTabProvider>().TabInnerImage);
    }

    [Fact]
    public void SelectedPriorityItemNamesTheSideImage()
    {
        Assert.EndsWith("\\TabSide\\DimensionPrioritySide.png", Tab<DimensionPriorityTabProvider>().TabOutterImage);
        // Selecting the opening item in the priority list is expected to add OO to the side
        // image's name.
        _settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Opening).IsSelected = true;
        Assert.EndsWith("\\TabSide\\DimensionPrioritySideOO.png", Tab<DimensionPriorityTabProvider>().TabOutterImage);
    }

    [Fact]
    public void ChangedMainElementPriorityReachesTheCommonDimensioningImage()
    {
        // Checking the last main-element priority is expected to add B to the common-dimensioning
        // image name.
        _settings.MainElementPriorities.Priorities.Last().IsChecked = true;
        Assert.EndsWith("\\Tabs\\CommonDimensioningFB.png", Tab<CommonDimensioningInViewTabProvider>().TabInnerImage);

        // The first priority is removed from the list before it is unchecked. The image staying at
        // FB shows that changes to an item no longer in the list are not expected to reach the
        // image.
        var front = _settings.MainElementPriorities.Priorities[0];
        _settings.MainElementPriorities.Priorities.Remove(front);
        front.IsChecked = false;
        Assert.EndsWith("\\Tabs\\CommonDimensioningFB.png", Tab<CommonDimensioningInViewTabProvider>().TabInnerImage);
    }
}
