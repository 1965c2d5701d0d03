using System.Windows.Controls;

namespace GarroRio.Wpf.Styles.Controls
{
    /// <summary>
    /// An icon drawn in XAML: its look is the icon template (e.g. Icon_ArrowsLeft) set as its
    /// Template.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
