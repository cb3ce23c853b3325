/*
 * Checks Form1 through xUnit facts that build the form, find its one WebView2 and assert on window
 * looks, start page, cache folder, browser settings and pop-up handling. Start points
 * XDG_DATA_HOME at this instance's temp folder before building the form, then shows it and pumps
 * messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using MyBrowserApp;
using Xunit;

// One class: Mono's Windows Forms can't make forms on two threads at once.
public class Form1Tests
{
    /// <summary>
    /// Fresh random folder per test, since xUnit makes a class instance for each fact; the cache
    /// test looks for DracoCoinCache here.
    /// </summary>
    private readonly string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    private Form1 Start()
    {
        // Must come before the constructor, or the cache assertion would look in the wrong folder.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        var form = new Form1();
        form.Show();
        // Lets work queued during Show run before the test inspects the form.
        Application.DoEvents();
        return form;
    }

    private static WebView2 View(Form form)
    {
        // Single throws unless exactly one WebView2 is a direct child of the form.
        return form.Controls.OfType<WebView2>().Single();
    }

    [Fact]
    public void WindowIsBlackDracoCoinMaximizedWithSizableFrameAndIcon()
    {
        // Before Show: without a window manager, Mono's shown window reports Normal.
        // Started from another folder, as from a shortcut.
        Environment.CurrentDirectory = Path.GetTempPath();
        using (var form = new Form1())
        {
            Assert.Equal("Draco Coin", form.Text);
            Assert.Equal(Color.Black, form.BackColor);
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
            Assert.Equal(32, form.Icon.Width);
        }
    }

    [Fact]
    public void StartPageIsIntroBesideProgramWithOwnCache()
    {
        using (var form = Start())
        {
            Assert.True(Directory.Exists(Path.Combine(data, "DracoCoinCache")));
            Assert.Equal(Path.Combine(Application.StartupPath, "intro.html"), View(form).Source.LocalPath);
        }
    }

    [Fact]
    public void StatusBarContextMenusAndDevToolsAreOff()
    {
        using (var form = Start())
        {
            var settings = View(form).CoreWebView2.Settings;
            Assert.False(settings.IsStatusBarEnabled);
            Assert.False(settings.AreDefaultContextMenusEnabled);
            Assert.False(settings.AreDevToolsEnabled);
        }
    }

    [Fact]
    public void PopUpOpensInSameView()
    {
        using (var form = Start())
        {
            // OpenWindow raises NewWindowRequested; Handled plus the Source check show a handler
            // sent the URI to this view.
            Assert.True(View(form).CoreWebView2.OpenWindow("https://example.com/").Handled);
            Assert.Equal(new Uri("https://example.com/"), View(form).Source);
        }
    }
}
