/*
 * Code-behind for a user control that only loads its XAML layout, with no logic of its own.
 */
using System.Windows.Controls;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasurementNearDetailsView.xaml
/// </summary>
public partial class MeasurementNearDetailsView : UserControl
{
    public MeasurementNearDetailsView()
    {
        InitializeComponent();
    }
}
