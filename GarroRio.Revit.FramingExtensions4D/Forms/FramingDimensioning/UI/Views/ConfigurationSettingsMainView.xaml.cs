/*
 * Runs a settings dialog that closes either through the view model's Close event with a result or
 * by the user, which reports false to the view model and the caller.
 */
using System.ComponentModel;
using System.Windows;
using GarroRio.Common.UI.ViewInitialization;
using GarroRio.Common.UI.ViewInitialization.ViewInitiliazers;
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSettingsMainView : Window
{
    public ConfigurationSettingsMainView(
            ConfigurationSettingsMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer())
    {
    }

    /// <summary>
    /// Direct initialization (no need to rely on Action delegates)
    /// </summary>
    public ConfigurationSettingsMainView(
        ConfigurationSettingsMainViewModel viewModel,
        IViewInitializer viewInitializer)
    {
        InitializeComponent();

        viewInitializer.InitializeView(this);

        DataContext = viewModel;

        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object? sender, CancelEventArgs e)
    {
        // Both handlers are removed before the view model is told, so if CloseView(false) raises
        // Close, this window does not handle it again.
        Closing -= ViewClosing;
        ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
        ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
        DialogResult = false;
        // Cleared so the bindings stop targeting the view model once the window closes.
        DataContext = null;
    }

    private void CloseView(bool result)
    {
        // Removed before Close so a close started by the view model does not also run the
        // user-close path that reports false.
        Closing -= ViewClosing;
        ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
        DialogResult = result;
        Close();
    }
}
