/*
 * Runs a tool window that collapses to a narrow strip and expands again, with square corners and
 * no minimize or maximize buttons. The first real resize records the width to expand back to and
 * hands width control from content sizing to code. The templated collapse button then switches the
 * width, arrow icon and title between the two states. SetStartAsCollapsed can be called before the
 * window is shown, because the resize handler applies it again once sizing settles.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using GarroRio.Wpf.Extensions;
using GarroRio.Wpf.Preload;
using GarroRio.Wpf.Styles.Controls;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class CollapsableAsyncMainView
{
    /// <summary>
    /// PreserveSig keeps the native HRESULT as the int return value instead of turning a failure
    /// into an exception.
    /// </summary>
    [DllImport("dwmapi.dll", PreserveSig = true)]
    private static extern int DwmSetWindowAttribute(
        IntPtr hwnd,
        int attr,
        ref DwmWindowCornerPreference data,
        int dataSize);

    /// <summary>
    /// Values passed by reference as the attribute data; only the no-rounding value is used here.
    /// </summary>
    private enum DwmWindowCornerPreference
    {
        DWMWCP_DEFAULT = 0,      // Use default rounding (depends on OS theme)
        DWMWCP_DONOTROUND = 1,   // Sharp corners
        DWMWCP_ROUND = 2,        // Rounded corners
        DWMWCP_ROUNDSMALL = 3    // Small rounding (optional)
    }

    /// <summary>
    /// Stays 0 until the first resize with a real previous width, so it serves as both the run-once
    /// guard and the expand target.
    /// </summary>
    private double _widthOnStart;
    private readonly double _widthCollapsed = 59;
    /// <summary>
    /// Set when a collapsed start is requested so the resize handler can apply it again after the
    /// first sizing pass.
    /// </summary>
    private bool _startCollapsed = false;
    /// <summary>
    /// Restored as the window title on expand, since collapsing clears the title.
    /// </summary>
    private string _title = string.Empty;

    public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string? title = null)
    {
        _title = title;
        Preloader.Load();
        InitializeComponent();

        DataContext = viewModel;
        SizeChanged += OnWindowSizeChanged;
        SourceInitialized += OnSourceInitialized;
    }

    /// <summary>
    /// Runs once the native handle exists, which is the earliest point the DWM attribute can be
    /// set.
    /// </summary>
    private void OnSourceInitialized(object? sender, EventArgs e)
    {
        var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
        SetWindowSharpCorners(hwnd);
    }

    private void SetWindowSharpCorners(IntPtr hwnd)
    {
        var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
        // Attribute 33 receives the corner preference; the size is sizeof(int), 4 bytes, which
        // matches the int-backed enum.
        DwmSetWindowAttribute(hwnd, 33, ref preference, sizeof(int));
    }

    private void OnCloseClick(object sender, RoutedEventArgs e)
    {
        // The sender is a control inside the window template, so its TemplatedParent is this
        // window.
        Window window = (sender as Control)!.TemplatedParent as Window;
        window.Close();
    }

    protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
    {
        double widthNew = e.NewSize.Width;
        double widthPrev = e.PreviousSize.Width;

        // This runs once, on the first resize after a real previous width. It records the content
        // width, or the width before it when this resize is a collapse, and lets only the height
        // follow the content, so setting Width later is not overridden.
        if (_widthOnStart == 0 && widthPrev != 0)
        {
            // Example: a first resize from 420 to 59.4 is within 1 of the collapsed 59, so 420 is
            // kept; a resize from 300 to 420 keeps 420.
            _widthOnStart = Math.Abs(widthNew - _widthCollapsed) < 1 ? widthPrev : widthNew;
            SizeToContent = SizeToContent.Height;
            Width = widthNew;

            if (_startCollapsed)
            {
                SetStartAsCollapsed();
                // SetStartAsCollapsed sets the flag again, so it is cleared afterwards, or it
                // would stay set.
                _startCollapsed = false;
            }
        }
    }

    public override void OnApplyTemplate()
    {
        // The click handler is attached only if the template defines a part named btnCollapse.
        var template = GetTemplateChild("btnCollapse");
        if (template is not null)
        {
            ((Button)template).Click += btnCollapseClick;
        }
        base.OnApplyTemplate();
    }

    public void SetStartAsCollapsed()
    {
        _startCollapsed = true;
        // Before the template is applied this returns null, so only the width changes and the icon
        // is left as it is.
        var template = GetTemplateChild("btnCollapse");
        Width = _widthCollapsed;
        if (template is not null)
            (((Button)template).Content as XamlImage)!.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");

    }

    public bool IsCollapsed()
    {
        // Uses a 1-unit tolerance, so a width of 59.5 still counts as collapsed.
        return Math.Abs(Width - _widthCollapsed) < 1;
    }

    private void btnCollapseClick(object sender, RoutedEventArgs e)
    {
        // Example: at 59 the width goes back to the recorded start width, for instance 420, the
        // left-arrow icon is shown and the title returns.
        if (Width == _widthCollapsed)
        {
            Width = _widthOnStart;
            (((Button)sender).Content as XamlImage)!.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
            Title = _title;
        }
        else
        {
            Width = _widthCollapsed;
            (((Button)sender).Content as XamlImage)!.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            Title = "";
        }
    }
    protected override void OnSourceInitialized(EventArgs e)
    {
        // The base call raises SourceInitialized, so the corner handler runs before the buttons
        // are hidden.
        base.OnSourceInitialized(e);
        this.HideMinimizeAndMaximizeButtons();
    }
}
