using System.Windows.Controls;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Interaction logic for SplitDimensionsView.xaml
/// </summary>
public partial class SplitDimensionsView : UserControl
{
    /// <summary>
    /// All behavior comes from the XAML and the bound view model.
    /// </summary>
    public SplitDimensionsView()
    {
        InitializeComponent();
    }
}
