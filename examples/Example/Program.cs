// Plays the host with the stand-ins in stubs/, then calls the parts as an add-in would.
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GarroRio.Revit.FramingExtensions4D;
using GarroRio.Revit.FramingExtensions4D.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.WorkShop;
using GarroRio.Revit.FramingExtensions4D.Forms;
using GarroRio.Utilities.AppDomainUtils;
using GarroRio.Utilities.ColorUtilities;

// The host starts the add-in: its settings go into the app domain, its library into the host's table.
var application = new UIControlledApplication();
ConfigAppDomain.InitAppDomain("en", "GarroRioExample", "Framing", "https://help.invalid/framing", "Framing");
ApplicationData.SetLibraryPaths(application, "Framing", ApplicationData.GetApplicationDataAndToolFolder() + "\\Library");
foreach (var library in application.ControlledApplication.GetLibraryPaths())
{
    Console.WriteLine($"library path: {library.Key} = {library.Value}");
}

// Settings saved and read back in the user's application data.
ApplicationData.SerializeXml(new ExampleSettings { Name = "Floor", Spacing = 600 }, "example.xml");
var settings = (ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example.xml");
Console.WriteLine($"settings: {settings.Name}, spacing {settings.Spacing} in {ApplicationData.GetFilePath("example.xml")}");
ApplicationData.DeleteFile("example.xml");

// The framing settings tree of a floor.
GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_TYPE.FLOOR_FRAME;
var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
var visible = typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM))
    .Select(p => (TreeNodeInfoVM)p.GetValue(tree)).Where(node => node.IsVisible).Select(node => node.DisplayName);
Console.WriteLine("floor tree: " + string.Join(", ", visible));

// A workshop view renamed onto a name another view already has.
var document = new Document();
document.Add(new View { Name = "Assembly 1" });
var view = document.Add(new View { Name = "Draft" });
var exact = new ViewConfigItem().SetViewName(view, "Assembly 1", tryToSetOtherNameIfFailedToSetPassedOne: true);
Console.WriteLine($"view: asked for \"Assembly 1\", got \"{view.Name}\" (requested name set: {exact})");

var color = ColorRGB.FromHSL(0.25, 1, 0.5);
Console.WriteLine($"colour from H 0.25, S 1, L 0.5: R {color.R}, G {color.G}, B {color.B}");

public class ExampleSettings
{
    public string Name { get; set; }
    public int Spacing { get; set; }
}
