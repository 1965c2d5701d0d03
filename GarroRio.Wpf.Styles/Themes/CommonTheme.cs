/*
 * Theme resources type that adds no members to IThemeResources.
 */
namespace GarroRio.Wpf.Styles
{
    public class CommonTheme : IThemeResources
    {
    }
}
