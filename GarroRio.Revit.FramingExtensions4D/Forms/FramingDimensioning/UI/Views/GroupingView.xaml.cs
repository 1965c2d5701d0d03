using System.Windows.Controls;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for GroupingView.xaml
/// </summary>
public partial class GroupingView : UserControl
{
    /// <summary>
    /// All behavior is in the XAML and the bound view model.
    /// </summary>
    public GroupingView()
    {
        InitializeComponent();
    }
}
