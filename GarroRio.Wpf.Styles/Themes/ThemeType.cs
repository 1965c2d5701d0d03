/*
 * Two theme choices; Light is the enum's zero and default value.
 */
namespace GarroRio.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
