/*
 * Runs the dimension configuration dialog, loads the view model's data once the window has loaded,
 * and ties closing to the view model both ways. The view model's Close event sets the
 * DialogResult, and a close by the user reports false back to it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using GarroRio.Common.UI.ViewInitialization;
using GarroRio.Common.UI.ViewInitialization.ViewInitiliazers;
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using GarroRio.Wpf.Preload;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class DimensionConfigurationMainView : Window
{
   
    public DimensionConfigurationMainView(
        DimensionConfigurationMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer())
    {
    }

    /// <summary>
    /// Direct initialization (no need to rely on Action delegates)
    /// </summary>
    public DimensionConfigurationMainView(
        DimensionConfigurationMainViewModel viewModel,
        IViewInitializer viewInitializer)
    {
       // Load assembly with App if not already loaded
        Preloader.Load();

        InitializeComponent();

        // Runs after InitializeComponent, so named elements are available to the initializer.
        viewInitializer.InitializeView(this);

        DataContext = viewModel;

        // Loading waits for the Loaded event, so the view model works against a window that is
        // already laid out.
        Loaded += Load;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object? sender, CancelEventArgs e)
    {
        // Both handlers are removed first, so if CloseView(false) raises Close, this window does
        // not react to it.
        Closing -= ViewClosing;
        ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
        ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
        DialogResult = false;
        // Clears the bindings' source once the window is closing.
        DataContext = null;
    }

    private void CloseView(bool result)
    {
        // Stops the user-close path, which would report false, from running when Close is called
        // below.
        Closing -= ViewClosing;
        ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
        DialogResult = result;
        Close();
    }

    private void Load(object sender, EventArgs args)
    {
        // Unsubscribed first so the view model's Load runs only once, even if Loaded is raised
        // again.
        Loaded -= Load;
        ((DimensionConfigurationMainViewModel)DataContext).Load();
    }
}
