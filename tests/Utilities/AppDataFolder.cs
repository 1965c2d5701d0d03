using System;
using System.IO;
using GarroRio.Utilities.AppDomainUtils;

namespace Tests.Utilities;

/// <summary>
/// Points the user's application-data folders (roaming, and local under "local") at a new
/// temporary folder and clears the domain
/// settings that choose the product and tool folders; removes it all afterwards.
/// </summary>
public class AppDataFolder : IDisposable
{
    private static readonly string[] Keys =
    {
        "ApplicationData_ProductH52", "ApplicationData_SubProductH52", "ApplicationData_SubProductH52CLT",
        "ApplicationData_SubProductH52StaticFolder", "ApplicationData_SubProductH52_HACK"
    };

    private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly string _oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

    public AppDataFolder()
    {
        Root = Path.Combine(Path.GetTempPath(), "garrorio-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Root);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "local"));
        Clear();
    }

    public string Root { get; }

    private static void Clear()
    {
        foreach (var key in Keys)
        {
            ConfigAppDomain.SetValue(key, null);
        }
    }

    public void Dispose()
    {
        Clear();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _oldDataHome);
        Directory.Delete(Root, true);
    }
}
