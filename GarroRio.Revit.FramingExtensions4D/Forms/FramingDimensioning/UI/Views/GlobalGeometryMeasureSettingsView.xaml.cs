/*
 * Code-behind for a user control that only loads its XAML layout and adds no behavior of its own.
 */
using System.Windows.Controls;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for GlobalGeometryMeasureSettingsView.xaml
/// </summary>
public partial class GlobalGeometryMeasureSettingsView : UserControl
{
    public GlobalGeometryMeasureSettingsView()
    {
        InitializeComponent();
    }
}
