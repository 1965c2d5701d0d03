namespace GarroRio.Wpf.Styles
{
    /// <summary>
    /// Created only to load this assembly early (see the preloader).
    /// </summary>
    public class WpfStylesPreload
    {
        public WpfStylesPreload()
        {
        }
    }
}
