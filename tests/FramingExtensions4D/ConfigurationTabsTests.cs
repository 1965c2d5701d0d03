/*
 * Checks the image paths, captions and command wiring of the part-configuration and smart-details
 * tabs, plus the category lookup of element types in SmartDetailsCacheController. Tests that
 * depend on the tool's host type, material or tree setting open a GlobalStateScope, which sets
 * that static state and puts the defaults back. The class joins the GlobalState collection so that
 * its tests don't run in parallel with other classes that change the same state. A small Host
 * class records what the add and remove actions receive and lets a test switch the add permission.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D;
using GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace Tests.FramingExtensions4D;

[Collection("GlobalState")]
public class ConfigurationTabsTests
{
    /// <summary>
    /// Pack URI root of the tool's part-configuration resources. The expected paths below are built
    /// by appending backslash-separated folders to this string.
    /// </summary>
    private const string Resources = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

    /// <summary>
    /// Each row pairs a frame host and a material with the image folder the tab is expected to use.
    /// For example, a steel wall frame expects ImagesM, so the 2D nailing image is Resources +
    /// ImagesM\Tabs\CNC\CNC_Nailing_Tab1_2D.png.
    /// </summary>
    [Theory]
    [InlineData(FRAME_TYPE.WALL_FRAME, StructuralMaterialType.Wood, "Images")]
    [InlineData(FRAME_TYPE.WALL_FRAME, StructuralMaterialType.Steel, "ImagesM")]
    [InlineData(FRAME_TYPE.FLOOR_FRAME, StructuralMaterialType.Wood, "ImagesFloorWood")]
    [InlineData(FRAME_TYPE.ROOF_FRAME, StructuralMaterialType.Steel, "ImagesFloorMetal")]
    public void DefaultImagesFollowTheHostAndTool(FRAME_TYPE host, StructuralMaterialType material, string folder)
    {
        using var state = new GlobalStateScope(host, material);
        var tab = new CncNailingTab();
        Assert.Equal(Resources + folder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
        Assert.Equal(Resources + folder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);

        // A base tab is given a path under NonSheathingParts\Images. After SetDefaultImages, the
        // Images segment is expected to be replaced by the row's folder, such as ImagesFloorWood
        // for a wood floor, with the base name Part gaining _2D.png.
        var nonSheathing = new GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.MouseMoveChangeImageTabBase
        {
            BaseImagePath = Resources + "NonSheathingParts\\Images\\Tabs\\T\\",
            BaseImageName = "Part"
        };
        nonSheathing.SetDefaultImages();
        Assert.Equal(Resources + "NonSheathingParts\\" + folder + "\\Tabs\\T\\Part_2D.png", nonSheathing.TabInnerImage);
    }

    [Fact]
    public void HoveringAGroupShowsItsImagesAndLeavingRestoresTheDefaults()
    {
        using var state = new GlobalStateScope();
        // The mark tab's images follow the caption under the mouse: DisplayImage names the 2D
        // image and DisplayImageSecondary names the 3D image.
        var tab = new ElementIdNameConfigTab();
        var path = Resources + "Images\\Tabs\\CNC\\CNC_Mark_Tab";

        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = "B" });
        Assert.Equal(path + "_2D_A.png", tab.TabInnerImage);
        Assert.Equal(path + "_3D_B.png", tab.TabOutterImage);

        // A blank secondary image, here a single space, is expected to fall back to the plain
        // _3D.png, while the 2D image still takes C.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "C", DisplayImageSecondary = " " });
        Assert.Equal(path + "_2D_C.png", tab.TabInnerImage);
        Assert.Equal(path + "_3D.png", tab.TabOutterImage);

        // An argument that isn't a UiGroupCaption is expected to leave both images as they were.
        tab.MouseEnterCommand.Execute("not a caption");
        Assert.Equal(path + "_2D_C.png", tab.TabInnerImage);

        // Leaving, even with a null argument, is expected to restore both default images.
        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal(path + "_2D.png", tab.TabInnerImage);
        Assert.Equal(path + "_3D.png", tab.TabOutterImage);
    }

    /// <summary>
    /// Records what the tabs' add and remove actions pass in, and answers their can-add and
    /// can-remove questions. CanAdd can be flipped during a test, while removing is always refused.
    /// </summary>
    private class Host
    {
        public List<TreeViewTabProviderWithAddRemove> Added { get; } = new List<TreeViewTabProviderWithAddRemove>();
        public List<TreeViewTabProviderWithAddRemove> Removed { get; } = new List<TreeViewTabProviderWithAddRemove>();
        public bool CanAdd { get; set; } = true;
        public void Add(TreeViewTabProviderWithAddRemove tab) => Added.Add(tab);
        public void Remove(TreeViewTabProviderWithAddRemove tab) => Removed.Add(tab);
        public bool AddAllowed() => CanAdd;
        public bool RemoveAllowed() => false;
    }

    [Fact]
    public void BuiltTabHandsItselfToTheAddAndRemoveActions()
    {
        var host = new Host();
        var data = new object();
        // The builder sets the tag, caption and data and wires both actions. The tab is expected
        // to pass itself to each action, so Added and Removed each end up holding exactly this
        // tab.
        var tab = AddRemoveConfigurationTabBuilder.InitNew()
            .SetTagName("Nailing").SetDisplayName("Nailing 2").SetDataContext(data)
            .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(host.Add))
            .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(host.Remove))
            .Build();

        Assert.Equal("Nailing", tab.TAG);
        Assert.Equal("Nailing 2", tab.DisplayName);
        Assert.Same(data, tab.Data);
        // The built tab is expected to hide its outer image and to show the siding-nailing 2D
        // image.
        Assert.False(tab.TabOutterImageVisible);
        Assert.EndsWith("\\Tabs\\CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        // With no can-functions given, adding is expected to be allowed.
        Assert.True(tab.AddTabCommand.CanExecute(null));
        tab.AddTabCommand.Execute(null);
        tab.RemoveTabCommand.Execute(null);
        Assert.Same(tab, host.Added.Single());
        Assert.Same(tab, host.Removed.Single());

        // A tab built with no actions must not throw when its add command runs.
        new TreeViewTabProviderWithAddRemove(null, null).AddTabCommand.Execute(null);
    }

    [Fact]
    public void CanFunctionsBlockAddAndRemove()
    {
        var host = new Host { CanAdd = false };
        // The WeakFunc arguments gate the commands. CanExecute is expected to ask host.AddAllowed
        // each time, so setting CanAdd to true enables adding without rebuilding the tab, while
        // RemoveAllowed keeps removing off.
        var tab = new LineEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(host.Add), null,
            new WeakFunc<bool>(host.AddAllowed), new WeakFunc<bool>(host.RemoveAllowed));
        Assert.False(tab.AddTabCommand.CanExecute(null));
        Assert.False(tab.RemoveTabCommand.CanExecute(null));
        host.CanAdd = true;
        Assert.True(tab.AddTabCommand.CanExecute(null));
    }

    [Fact]
    public void SmartDetailsTabImageCarriesTheLocalisedFileName()
    {
        var culture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            // Under the German UI culture, the 2D image name is expected to carry a _de suffix.
            // The finally block restores the previous culture so that later tests on this thread
            // are unaffected.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            var tab = new PointEndFacesTab(null, null, null, null);
            // The tab's TAG is expected to be its own class name.
            Assert.Equal(nameof(PointEndFacesTab), tab.TAG);
            Assert.EndsWith("\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_de.png", tab.TabInnerImage);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void GetNonFilteredElementsByCategoryGivesTheTypesOfTheCategories()
    {
        // Plate and Strap are generic-model types and Beam is a framing type. Instance is a
        // generic-model element that isn't a type, so only Plate and Strap should come back for
        // the generic-model category, in the order they were added.
        var doc = new Document();
        var workPlane = doc.Add(new Family { FamilyPlacementType = FamilyPlacementType.WorkPlaneBased });
        var curve = doc.Add(new Family { FamilyPlacementType = FamilyPlacementType.CurveBased });
        var generic = doc.Add(new FamilySymbol { Name = "Plate", Family = workPlane, Category = new Category(BuiltInCategory.OST_GenericModel) });
        var line = doc.Add(new FamilySymbol { Name = "Strap", Family = curve, Category = new Category(BuiltInCategory.OST_GenericModel) });
        doc.Add(new FamilySymbol { Name = "Beam", Family = curve, Category = new Category(BuiltInCategory.OST_StructuralFraming) });
        doc.Add(new Element { Name = "Instance", Category = new Category(BuiltInCategory.OST_GenericModel) });

        var categories = new[] { BuiltInCategory.OST_GenericModel };
        var entries = SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc, categories, true);
        Assert.Equal(new[] { "Plate", "Strap" }, entries.Select(e => e.Name));
        Assert.Equal(new[] { generic.Id, line.Id }, entries.Select(e => e.Id));

        // Later is added after the first lookup. With the last argument true, the same list object
        // comes back and still lacks Later; with false, the result is rebuilt and finds three
        // types.
        doc.Add(new FamilySymbol { Name = "Later", Category = new Category(BuiltInCategory.OST_GenericModel) });
        Assert.Same(entries, SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc, categories, true));
        Assert.Equal(3, SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc, categories, false).Count);
        // A different category set, generic model plus framing, is expected to build its own
        // result from the current document: Plate, Strap, Beam and Later, four in all.
        Assert.Equal(4, SmartDetailsCacheController.GetNonFilteredElementsByCategory(doc,
            new[] { BuiltInCategory.OST_GenericModel, BuiltInCategory.OST_StructuralFraming }, true).Count);
    }
}
