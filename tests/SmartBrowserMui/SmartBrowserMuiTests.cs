/*
 * Checks resource-backed localisation: formatted string lookup with fallbacks, recursive
 * translation of form control texts, and the markup extension's default, postfix and upper-case
 * options.
 */
using System.Windows.Forms;
using GarroRio.SmartBrowser.Mui.Converters;
using Xunit;

namespace Tests.SmartBrowserMui;

public class SmartBrowserMuiTests
{
    private class TestForm : Form
    {
    }

    [Fact]
    public void GetStringFormatsTheCallersText()
    {
        Assert.Equal("Hello Ann, 3 items", GarroRio.SmartBrowser.Mui.SmartBrowserMui.GetString("greeting", new object[] { "Ann", 3 }));
        // A key with no resource comes back as the key text itself.
        Assert.Equal("missing", GarroRio.SmartBrowser.Mui.SmartBrowserMui.GetString("missing", new object[0]));
    }

    [Fact]
    public void GetStringGivesTheDefaultForAKeyItDoesNotHold()
    {
        // With a string as the second argument, "greeting" returns that string rather than the
        // formatted resource used above.
        Assert.Equal("fallback", GarroRio.SmartBrowser.Mui.SmartBrowserMui.GetString("greeting", "fallback"));
    }

    [Fact]
    public void SetControlsTextSetsNestedTextsItHasKeysFor()
    {
        using var form = new TestForm();
        var panel = new Panel();
        var title = new Label { Name = "labelTitle", Text = "title" };
        var ok = new Button { Name = "buttonOk", Text = "ok" };
        var other = new Label { Name = "labelOther", Text = "other" };
        // The button sits inside a panel, so its translation shows that child controls are
        // visited, not just the form's direct children.
        panel.Controls.Add(ok);
        form.Controls.AddRange(new Control[] { title, panel, other });

        GarroRio.SmartBrowser.Mui.SmartBrowserMui.SetControlsText(form);

        Assert.Equal("Title from resources", title.Text);
        Assert.Equal("OK from resources", ok.Text);
        // A control with no matching resource keeps its original text.
        Assert.Equal("other", other.Text);
    }

    [Fact]
    public void TranslateExtensionProvidesTheText()
    {
        // ProvideValue gets no service provider here. With an unknown key it returns the default
        // text, or the key when there is no default. Postfix is appended and ToUpper capitalises
        // the result.
        Assert.Equal("Save", new TranslateExtension("noSuchKey", "Save").ProvideValue(null));
        Assert.Equal("noSuchKey", new TranslateExtension { Key = "noSuchKey" }.ProvideValue(null));
        Assert.Equal("Save:", new TranslateExtension("noSuchKey", "Save") { Postfix = ":" }.ProvideValue(null));
        Assert.Equal("SAVE", new TranslateExtension("noSuchKey", "Save") { ToUpper = true }.ProvideValue(null));
    }
}
