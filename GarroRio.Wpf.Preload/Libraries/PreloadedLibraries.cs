// One class of each library that Preloader loads early; each holds only the constructor it calls.
namespace GarroRio.Wpf.Extensions
{
    /// <summary>
    /// Shares its simple name with GarroRio.Wpf.Styles.WpfStylesPreload, so code that creates it
    /// needs the namespace to tell the two apart.
    /// </summary>
    public class WpfStylesPreload
    {
        public WpfStylesPreload()
        {
        }
    }
}

namespace GarroRio.Wpf.Controls
{
    /// <summary>
    /// The empty constructor does nothing; creating the object only makes the runtime load the
    /// assembly that defines the type.
    /// </summary>
    public class Preload
    {
        public Preload()
        {
        }
    }
}

namespace GarroRio.Wpf.Common
{
    public class Preload
    {
        public Preload()
        {
        }
    }
}

namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
        public IntegerUpDown()
        {
        }
    }
}

namespace GarroRio.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
        public TextChangedBehavior()
        {
        }
    }
}

namespace GarroRio.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
        public HelpItem()
        {
        }
    }
}
