/*
 * Code-behind for a WPF user control; its constructor only builds the XAML-defined content.
 */
using System.Windows.Controls;

namespace GarroRio.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectWithNewDelete : UserControl
{
    public MultiSelectWithNewDelete()
    {
        InitializeComponent();
    }
}
