/*
 * Checks the tree of framing nodes that TreeNodesInfoVM builds for a host type, material and
 * configuration type: captions, visibility, tree icons and preview image names. It also checks how
 * those values are copied onto live tabs and how tab members are renamed. Trees come either from
 * the constructor or from the static factories for log, siding, batten and nailer configurations.
 * Some results depend on the global tool material and open-all-tree setting, so every test opens a
 * GlobalStateScope and the class joins the GlobalState collection. Icon paths are checked by
 * suffix under the Tree folder, while preview images are checked as bare names.
 */
using Autodesk.Revit.DB.Structure;
using GarroRio.Revit.FramingExtensions4D;
using GarroRio.Revit.FramingExtensions4D.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using GarroRio.Revit.FramingExtensions4D.Forms;
using GarroRio.Revit.FramingExtensions4D.Forms.RP;
using GarroRio.Wpf.Extensions.ObservableCollections;
using Xunit;
using ConfigurationType = GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType;

namespace Tests.FramingExtensions4D;

[Collection("GlobalState")]
public class TreeNodesInfoVMTests
{
    /// <summary>
    /// Resource folder of the tree icons. Host-specific icons sit in a subfolder named after the
    /// FrameHostType value, for example FloorFrame\Noging.png.
    /// </summary>
    private const string Tree = "component\\Forms\\Resources\\Images\\Tree\\";

    [Fact]
    public void WallTreeShowsEveryNodeWithTheWallIcons()
    {
        using var state = new GlobalStateScope();
        var tree = new TreeNodesInfoVM(FrameHostType.WallFrame);

        Assert.Equal("Wall Framing", tree.WallFraming.DisplayName);
        Assert.Equal("Door Framing", tree.DoorFraming.DisplayName);
        // The default wall tree is expected to keep the door, L-connection and ridge nodes
        // visible.
        Assert.True(tree.DoorFraming.IsVisible && tree.LConnection.IsVisible && tree.Ridge.IsVisible);
        Assert.EndsWith(Tree + "Noging.png", tree.Nogging.ResourceImage);
        Assert.Equal("Nogging", tree.Nogging.PreviewResourceImage);
        Assert.Equal("Bridging", tree.Nogging2.PreviewResourceImage);
    }

    /// <summary>
    /// Each row gives the tree's host, the matching global frame type, the preview-name prefix and
    /// the main framing caption. For the roof row, CommonSettings is expected to preview as
    /// RoofWallFrame and to take its icon from Tree\RoofFrame\Common_Settings.png.
    /// </summary>
    [Theory]
    [InlineData(FrameHostType.FloorFrame, FRAME_TYPE.FLOOR_FRAME, "Floor", "Floor Framing")]
    [InlineData(FrameHostType.RoofFrame, FRAME_TYPE.ROOF_FRAME, "Roof", "Rafters and Plates")]
    public void FloorAndRoofTreesHideWallNodesAndUseTheirFolderAndPrefix(FrameHostType host, FRAME_TYPE frame, string prefix, string framingCaption)
    {
        using var state = new GlobalStateScope(frame);
        var tree = new TreeNodesInfoVM(host);

        Assert.Equal(host, tree.Ft);
        Assert.Equal(framingCaption, tree.WallFraming.DisplayName);
        // Floor and roof trees hide door framing and all three wall connections, but keep window
        // framing and the ridge.
        Assert.False(tree.DoorFraming.IsVisible || tree.LConnection.IsVisible || tree.TConnection.IsVisible || tree.VConnection.IsVisible);
        Assert.True(tree.WindowFraming.IsVisible && tree.Ridge.IsVisible);
        Assert.Equal("Ridge Beam", tree.Ridge.DisplayName);
        Assert.EndsWith(Tree + host + "\\Common_Settings.png", tree.CommonSettings.ResourceImage);
        Assert.EndsWith(Tree + host + "\\ContinuousNoging.png", tree.Nogging2.ResourceImage);
        Assert.Equal(prefix + "WallFrame", tree.CommonSettings.PreviewResourceImage);
        Assert.Equal(prefix + "OpeningFrame", tree.WallFraming.PreviewResourceImage);
        Assert.Equal(prefix + "Nogging", tree.Nogging.PreviewResourceImage);
        // A vertical stud under WindowFraming is expected to give the same prefixed name as the
        // WallFraming node's preview, for example FloorOpeningFrame.
        Assert.Equal(prefix + "OpeningFrame", tree.GetPreviewImage("WindowFraming", StudType.VerticalStud));
        // Bracing carries no host prefix, unlike the other previews checked here.
        Assert.Equal("Bracing", tree.Brace.PreviewResourceImage);
        Assert.Equal(prefix + "Bridging", tree.Nogging2.PreviewResourceImage);
    }

    [Fact]
    public void SteelTreesUseBridgingForNogging()
    {
        using var state = new GlobalStateScope();
        // The material is passed to the constructor while the global material stays wood. On a
        // wall, steel switches both nogging icons to Bridging.png.
        var wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
        Assert.EndsWith(Tree + "Bridging.png", wall.Nogging.ResourceImage);
        Assert.EndsWith(Tree + "Bridging.png", wall.Nogging2.ResourceImage);
        Assert.Equal("Bridging", wall.Nogging.PreviewResourceImage);

        // A steel floor keeps its own Noging icon from the FloorFrame folder, but both nogging
        // previews become Bridging without the Floor prefix.
        var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
        Assert.EndsWith(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
        Assert.Equal("Bridging", floor.Nogging.PreviewResourceImage);
        Assert.Equal("Bridging", floor.Nogging2.PreviewResourceImage);
    }

    [Fact]
    public void LogSidingAndVerticalSidingTreesLayerOnEachOther()
    {
        using var state = new GlobalStateScope();
        // The log tree is expected to relabel Nogging as Wood Log, hide brace, ridge and cut
        // openings, and use the Log prefix in door previews.
        var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.WoodLog, log.Ct);
        Assert.Equal("Wood Log", log.Nogging.DisplayName);
        Assert.False(log.Brace.IsVisible || log.Ridge.IsVisible || log.CutOpenings.IsVisible);
        Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.DoorFraming.PreviewResourceImage);

        // Unlike the log tree, the siding tree keeps cut openings, ridge and brace visible.
        var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.Siding, siding.Ct);
        Assert.Equal("Siding", siding.Nogging.DisplayName);
        Assert.Equal("NoggingNotAlternating", siding.Nogging2.PreviewResourceImage);
        Assert.True(siding.CutOpenings.IsVisible && siding.Ridge.IsVisible && siding.Brace.IsVisible);

        // On a roof host, the siding tree becomes flooring: icons come from Roof_Flooring, the two
        // nogging nodes read Transverse Flooring and Flooring, and the L-connection is hidden.
        var floorSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
        Assert.EndsWith(Tree + "Roof_Flooring\\FLFlooring.png", floorSiding.VerticalNogging.ResourceImage);
        Assert.Equal("Flooring", floorSiding.Nogging2.DisplayName);
        Assert.Equal("Transverse Flooring", floorSiding.Nogging.DisplayName);
        Assert.False(floorSiding.LConnection.IsVisible);

        // Vertical siding uses the VerticalSiding prefix for common settings but the Log prefix
        // for Nogging2's preview.
        var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.VerticalSiding, vertical.Ct);
        Assert.Equal("VerticalSidingWallFrame", vertical.CommonSettings.PreviewResourceImage);
        Assert.Equal("LogOpeningFrame", vertical.Nogging2.PreviewResourceImage);
    }

    [Fact]
    public void BattenAndNailerTrees()
    {
        using var state = new GlobalStateScope();
        // Batten captions depend on the host. A wall batten is expected to read as a horizontal
        // nailer, with previews prefixed HorizontalNailer.
        var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
        Assert.Equal(ConfigurationType.Batting, wallBatten.Ct);
        Assert.Equal("Horizontal Nailer", wallBatten.Nogging.DisplayName);
        Assert.Equal("HorizontalNailerWallFrame", wallBatten.CommonSettings.PreviewResourceImage);

        // A floor batten is expected to read Batten, take its icon from Floor_Batten, preview its
        // L-connection as a free end and hide Nogging2.
        var floorBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
        Assert.Equal("Batten", floorBatten.Nogging.DisplayName);
        Assert.EndsWith(Tree + "Floor_Batten\\Noging.png", floorBatten.Nogging.ResourceImage);
        Assert.Equal("BattenFreeEnd", floorBatten.LConnection.PreviewResourceImage);
        Assert.False(floorBatten.Nogging2.IsVisible);

        // The nailer factory is expected to keep the configuration type it is given. It shows
        // nogging and the T-connection and hides brace and cut openings.
        var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.HorizontalNailer);
        Assert.Equal(ConfigurationType.HorizontalNailer, nailer.Ct);
        Assert.Equal("NailerWallFrame", nailer.CommonSettings.PreviewResourceImage);
        Assert.False(nailer.Brace.IsVisible || nailer.CutOpenings.IsVisible);
        Assert.True(nailer.Nogging.IsVisible && nailer.TConnection.IsVisible);
    }

    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheWholeTreeIsOpen(bool openAll, bool visible)
    {
        // With a concrete tool, the ridge, the brace and the vertical nailer's nogging are
        // expected to be hidden unless open-all-tree is on, in which case all three show. The rows
        // pair that setting with the expected visibility.
        using var state = new GlobalStateScope(material: StructuralMaterialType.Concrete, openAllTree: openAll);
        var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
        Assert.Equal(visible, siding.Ridge.IsVisible);
        Assert.Equal(visible, siding.Brace.IsVisible);
        Assert.Equal(visible, TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.VerticalNailer).Nogging.IsVisible);
    }

    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void SetToCopiesCaptionIconAndVisibilityOntoLiveTabs(bool openAll, bool doorVisible)
    {
        using var state = new GlobalStateScope(openAllTree: openAll);
        var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            new NameIRuleParameterProviderExtended { TAG = "DoorFraming" },
            new NameIRuleParameterProviderExtended { TAG = "Bridging" },
            new NameIRuleParameterProviderExtended { TAG = "VerHoleElements" },
            new NameIRuleParameterProviderExtended { TAG = "Unknown", Name = "kept" }
        };

        // SetTo matches tabs to nodes by TAG and copies caption, icon and visibility. The Bridging
        // tab is expected to take the Nogging node's caption, and VerHoleElements is named Service
        // Holes in Beams. A tag with no node keeps its own name.
        tree.SetTo(tabs);

        Assert.Equal("Door Framing", tabs[0].Name);
        Assert.Equal(tree.DoorFraming.ResourceImage, tabs[0].ImageResourceName);
        // On a floor tree, the door node is hidden unless open-all-tree is on, and the tab's
        // visibility is expected to follow it.
        Assert.Equal(doorVisible, tabs[0].IsVisible);
        Assert.Equal(tree.Nogging.DisplayName, tabs[1].Name);
        Assert.Equal("Service Holes in Beams", tabs[2].Name);
        Assert.Equal("kept", tabs[3].Name);
    }

    /// <summary>
    /// The rows map configuration and host to the expected preview prefix for a king stud. Wood has
    /// no prefix on a wall but gets Floor on a floor, both log and siding get Log, and the
    /// horizontal nailer has none. So WoodLog yields LogWindowFraming_King_Studs.
    /// </summary>
    [Theory]
    [InlineData(ConfigurationType.Wood, FrameHostType.WallFrame, "")]
    [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "Floor")]
    [InlineData(ConfigurationType.WoodLog, FrameHostType.WallFrame, "Log")]
    [InlineData(ConfigurationType.Siding, FrameHostType.WallFrame, "Log")]
    [InlineData(ConfigurationType.Batting, FrameHostType.WallFrame, "Batten")]
    [InlineData(ConfigurationType.VerticalSiding, FrameHostType.WallFrame, "VerticalSiding")]
    [InlineData(ConfigurationType.HorizontalNailer, FrameHostType.WallFrame, "")]
    public void GetPreviewImagePrefixFollowsTheConfiguration(ConfigurationType ct, FrameHostType ft, string prefix)
    {
        using var state = new GlobalStateScope();
        var tree = new TreeNodesInfoVM { Ct = ct, Ft = ft };
        Assert.Equal(prefix + "WindowFraming_King_Studs", tree.GetPreviewImage("WindowFraming", StudType.KingStud));
    }

    [Fact]
    public void GetPreviewImageBranches()
    {
        using var state = new GlobalStateScope();
        var tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
        // Both a header stud under OpeningFraming and a sill stud under DoorFraming map to
        // window-framing names.
        Assert.Equal("WindowFraming_Header", tree.GetPreviewImage("OpeningFraming", StudType.TopSupportHeaderStud));
        // Stud types with no image of their own fall back to the node's own preview. Examples are
        // a top stud under WindowFraming and a bottom cripple stud under DoorFraming.
        Assert.Equal(tree.WindowFraming.PreviewResourceImage, tree.GetPreviewImage("WindowFraming", StudType.TopStud));
        Assert.Equal("WindowFraming_Sill", tree.GetPreviewImage("DoorFraming", StudType.SillStud));
        Assert.Equal("DoorFraming_Top_Cripple_Studs", tree.GetPreviewImage("DoorFraming", StudType.TopCrippleStud));
        Assert.Equal(tree.DoorFraming.PreviewResourceImage, tree.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
        Assert.Equal("WallFraming_Top_Plate", tree.GetPreviewImage("WallFraming", StudType.TopStud));
        // For bottom studs, the node name picks the cut variant, and the plain WallFraming name
        // gives WallFraming_Bottom_Plate.
        Assert.Equal("WallFraming_Bottom_Plate_Cut", tree.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
        Assert.Equal("WallFraming_Bottom_Plate__Not_Cut", tree.GetPreviewImage("Bottom_Plate__Not_Cut", StudType.BottomStud));
        Assert.Equal("WallFraming_Bottom_Plate", tree.GetPreviewImage("WallFraming", StudType.BottomStud));
        Assert.Equal("Nogging2", tree.GetPreviewImage("Nogging2", StudType.NoggingStud));
        Assert.Equal("WallFraming_Vertical_Stud", tree.GetPreviewImage("WallFraming", StudType.VerticalStud));
        // An INVALID stud type is expected to fall back to the unprefixed OpeningFrame on a wall
        // tree.
        Assert.Equal("OpeningFrame", tree.GetPreviewImage("WallFraming", StudType.INVALID));
    }

    [Fact]
    public void SetTabNamesRenamesTabsByMemberTypeAndKeepsTheSkippedOnes()
    {
        using var state = new GlobalStateScope();
        var tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
        // A king stud is expected to be renamed after its stud type, replacing old.
        var king = new NoggingInfoVM { TAG = "King", StudsType = StudType.KingStud, DisplayName = "old" };
        // A nogging member with Index 2 is expected to read Nogging III, while the block in group
        // Blocks with Index 1 reads Blocks 2. So the two kinds number their captions differently.
        var nogging = new NoggingInfoVM { TAG = "N", GroupName = "Group", Index = 2 };
        var block = new NoggingBlockVm { TAG = "B", GroupName = "Blocks", StudsType = StudType.INVALID, Index = 1 };
        // Members tagged CustomDisplayName or CustomHeaderSill are expected to keep their
        // captions, and so is the double tab tagged CustomHeaderSill.
        var custom = new NoggingInfoVM { TAG = "CustomDisplayName", DisplayName = "mine" };
        var header = new NoggingInfoVM { TAG = "CustomHeaderSill", DisplayName = "header" };
        var nestedSill = new NoggingInfoVM { TAG = "S", StudsType = StudType.SillStud, Index = 1 };
        var doubleTab = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "double" };
        // The double tab's rule parameter holds nested members. The nested sill with Index 1 is
        // expected to become Sill II, while the custom member, also in the outer list, stays mine.
        doubleTab.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nestedSill, custom } });
        // Members of the DetailsOnStud tab are expected to be left alone, even a king stud.
        var skippedTab = new NoggingInfoVM { TAG = "X", StudsType = StudType.KingStud, DisplayName = "skipped" };
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            new NameIRuleParameterProviderExtended
            {
                TAG = "Nogging",
                RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { king, nogging, block, custom, header, doubleTab }
            },
            new NameIRuleParameterProviderExtended
            {
                TAG = "DetailsOnStud",
                RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { skippedTab }
            }
        };

        tree.SetTabNames(tabs, StructuralMaterialType.Wood);

        Assert.Equal("King Studs", king.DisplayName);
        Assert.Equal("Nogging III", nogging.DisplayName);
        Assert.Equal("Blocks 2", block.DisplayName);
        Assert.Equal("mine", custom.DisplayName);
        Assert.Equal("header", header.DisplayName);
        Assert.Equal("double", doubleTab.DisplayName);
        Assert.Equal("Sill II", nestedSill.DisplayName);
        Assert.Equal("skipped", skippedTab.DisplayName);

        // Switching Ct to WoodLog is expected to change the nogging word to Log. Steel with Ct
        // back at Wood is expected to change it to Bridging, while the king stud keeps its name.
        tree.Ct = ConfigurationType.WoodLog;
        tree.SetTabNames(tabs, StructuralMaterialType.Wood);
        Assert.Equal("Log III", nogging.DisplayName);
        tree.Ct = ConfigurationType.Wood;
        tree.SetTabNames(tabs, StructuralMaterialType.Steel);
        Assert.Equal("Bridging III", nogging.DisplayName);
        Assert.Equal("King Studs", king.DisplayName);
    }
}
