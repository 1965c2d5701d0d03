/*
 * Tests ConfigAppDomain's stored values: what InitAppDomain records and resets, sub-product
 * classification, per-app help URLs and the desired language. It shares the "AppDomain" collection
 * and a fresh AppDataFolder per test because these values are global.
 */
using System;
using Ac.Products;
using GarroRio.ProgressBar;
using GarroRio.Utilities.AppDomainUtils;
using Xunit;

namespace Tests.Utilities;

[Collection("AppDomain")]
public class ConfigAppDomainTests : IDisposable
{
    private readonly AppDataFolder _appData = new AppDataFolder();

    public void Dispose() => _appData.Dispose();

    [Fact]
    public void InitAppDomainValuesReadBack()
    {
        // Set beforehand so the assertion below shows InitAppDomain clears it to "".
        ConfigAppDomain.SetActiveFunction("running");
        ConfigAppDomain.InitAppDomain("de", "Product", "WALL", "http://help", "Framing");
        Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Product", ConfigAppDomain.GetValue("ApplicationData_ProductH52", ""));
        Assert.Equal("Framing", ConfigAppDomain.GetComponentDisplayName());
        Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        // Initialisation also hides the progress bar's cancel button.
        Assert.True(Progress.CancelButtonHidden);
    }

    [Theory]
    [InlineData("CLT", "", true, false)]
    [InlineData("OAK", "", true, false)]
    [InlineData("DOCUMENTATION", "", false, true)]
    [InlineData("WALL", "DOCUMENTATION", false, true)]
    [InlineData("clt", "", false, false)]
    public void SubProductRules(string subProduct, string subProductClt, bool clt, bool documentation)
    {
        ConfigAppDomain.SetValue("ApplicationData_SubProductH52", subProduct);
        ConfigAppDomain.SetValue("ApplicationData_SubProductH52CLT", subProductClt);
        Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
        Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
        Assert.Equal(clt || documentation, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
    }

    [Fact]
    public void GetHelpAdressReadsTheAppGuidsUrl()
    {
        var component = new Component();
        // The URL is read from the value keyed by the component's AppGuid parameter plus
        // "HelpUrl", so it stays empty while either the parameter or that value is absent.
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
        component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "guid-1" });
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
        ConfigAppDomain.SetValue("guid-1HelpUrl", "http://guid-help");
        Assert.Equal("http://guid-help", ConfigAppDomain.GetHelpAdress(component));
        // Cleared because the fixture resets only its own folder keys, so this value would
        // otherwise carry into later tests.
        ConfigAppDomain.SetValue("guid-1HelpUrl", null);
    }

    [Fact]
    public void SetDesiredLanguageBlankGivesEnglish()
    {
        ConfigAppDomain.SetDesiredLanguage(" ");
        // A blank language is stored as "en", and the stored value wins over the "xx" argument.
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        ConfigAppDomain.SetDesiredLanguage("fr");
        Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());
    }
}
