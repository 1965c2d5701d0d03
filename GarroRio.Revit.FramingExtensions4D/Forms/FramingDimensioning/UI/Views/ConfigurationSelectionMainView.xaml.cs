/*
 * Runs a dialog window bound to a details view model, which closes it by raising Close with a bool
 * that becomes the DialogResult.
 */
using System.ComponentModel;
using System.Windows;
using GarroRio.Common.UI.ViewInitialization;
using GarroRio.Common.UI.ViewInitialization.ViewInitiliazers;
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using GarroRio.Wpf.Preload;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSelectionMainView : Window
{
    /// <summary>
    /// Chains to the main constructor with an initializer that adds no setup.
    /// </summary>
    public ConfigurationSelectionMainView(
        ViewModelBaseForDetails viewModel) : this(viewModel, new EmptyViewInitializer())
    {
    }

    /// <summary>
    /// Direct initialization (no need to rely on Action delegates)
    /// </summary>
    public ConfigurationSelectionMainView(
        ViewModelBaseForDetails viewModel,
        IViewInitializer viewInitializer)
    {
        // Load assembly with App if not already loaded
        Preloader.Load();

        InitializeComponent();

        // Runs after InitializeComponent so named elements exist, and before the DataContext is
        // set.
        viewInitializer.InitializeView(this);
        
        DataContext = viewModel;

        // Both ViewClosing and CloseView remove this handler, so it is released whether the user
        // or the view model closes the window.
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object? sender, CancelEventArgs e)
    {
        ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
    }

    private void CloseView(bool result)
    {
        ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        // Set before Close so that the ShowDialog caller gets the view model's result.
        DialogResult = result;
        Close();
    }
}
