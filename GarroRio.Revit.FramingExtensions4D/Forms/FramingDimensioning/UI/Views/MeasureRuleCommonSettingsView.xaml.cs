/*
 * Code-behind for a user control that loads its XAML and turns on drag and drop for one list.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl
{
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();
        // Making the list both a drag source and a drop target lets items be dragged within it and
        // dropped onto it.
        DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
