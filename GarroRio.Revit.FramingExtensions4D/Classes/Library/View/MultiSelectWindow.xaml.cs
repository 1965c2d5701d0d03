/*
 * Code-behind for a WPF window whose constructor calls Preloader.Load before building its XAML
 * content.
 */
using System.Windows;
using GarroRio.Wpf.Preload;

namespace GarroRio.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectWindow : Window
{
    public MultiSelectWindow()
    {
        Preloader.Load();
        InitializeComponent();
    }
}
