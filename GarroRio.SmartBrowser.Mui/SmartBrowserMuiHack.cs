/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace GarroRio.SmartBrowser.Mui;

public class SmartBrowserMuiHack
{
    public SmartBrowserMuiHack()
    {
    }
}
