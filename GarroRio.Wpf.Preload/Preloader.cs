/*
 * Load builds one object of each listed type and throws it away, so the runtime loads each type's
 * assembly and runs any static initialisation for it.
 */
namespace GarroRio.Wpf.Preload;

public static class Preloader
{
    public static void Load()
    {
        // Nothing keeps these objects, so only what construction does remains.
        new Wpf.Extensions.WpfStylesPreload();
        new Wpf.Styles.WpfStylesPreload();
        new GarroRio.Wpf.Controls.Preload();
        new GarroRio.Wpf.Common.Preload();
        new Ac.WpfControls.IntegerUpDown();
        new GarroRio.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
        new GarroRio.HelpWindow.ToolTipModlessWindow.HelpItem();
        new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
        DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
    }
}
