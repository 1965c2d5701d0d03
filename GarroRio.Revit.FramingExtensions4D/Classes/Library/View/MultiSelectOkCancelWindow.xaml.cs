/*
 * Code-behind for a WPF window; its constructor only builds the window from its XAML.
 */
using System.Windows;

namespace GarroRio.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectOkCancelWindow : Window
{
    public MultiSelectOkCancelWindow()
    {
        InitializeComponent();
    }
}
