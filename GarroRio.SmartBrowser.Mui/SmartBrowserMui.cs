/*
 * Forwards localized string lookups and control text updates to Ac.Mui's Localization, passing an
 * assembly with each lookup.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ac.Mui;

namespace GarroRio.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    /// <summary>
    /// NoInlining stops GetExecutingAssembly resolving to an inlining caller's assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
    }

    /// <summary>
    /// Resolves against the caller's assembly, which NoInlining keeps correct.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
    {
        return Localization.GetString(Assembly.GetCallingAssembly(), name, arguments, null, null, false, false);
    }

    public static void SetControlsText(Control container)
    {
        Localization.SetControlsText(container);
    }
}
