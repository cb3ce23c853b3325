/*
 * Hosts a full-window WebView2 browser that opens a local intro page. The constructor adjusts
 * window properties after the designer setup and docks the control. The Load handler then creates
 * a WebView2 environment with its user data in a per-user local folder and waits for
 * initialization. It turns off the status bar, context menus and dev tools, keeps popups in the
 * same view, and navigates to intro.html beside the executable.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

namespace MyBrowserApp
{
    public partial class Form1 : Form
    {
        private WebView2 web;

        public Form1()
        {
            InitializeComponent();

            // Fullscreen por defecto
            this.WindowState = FormWindowState.Maximized;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.Text = "Draco Coin";
            this.BackColor = System.Drawing.Color.Black;
            this.ControlBox = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;

            // This overrides the None set above, so the maximized window keeps its sizable border
            // and title bar.
            this.FormBorderStyle = FormBorderStyle.Sizable;

            web = new WebView2();
            web.Dock = DockStyle.Fill;
            this.Controls.Add(web);

            this.Load += Form1_Load;
        }

        private async void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Carpeta local
                string cachePath = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "DracoCoinCache"
                );

                System.IO.Directory.CreateDirectory(cachePath);

                // Entorno WebView2
                var env = await CoreWebView2Environment.CreateAsync(null, cachePath);

                // CoreWebView2 is null until this completes, so the settings and event wiring
                // below must come after it.
                await web.EnsureCoreWebView2Async(env);

                // Configuración WebView2
                web.CoreWebView2.Settings.IsStatusBarEnabled = false;
                web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                web.CoreWebView2.Settings.AreDevToolsEnabled = false;

                // Bloquear popups tipo window.open()
                web.CoreWebView2.NewWindowRequested += (s, args) =>
                {
                    args.Handled = true;
                    // The popup's address loads in this same view instead of a new window.
                    web.CoreWebView2.Navigate(args.Uri);
                };

                // HTML principal
                string start = System.IO.Path.Combine(
                    Application.StartupPath,
                    "intro.html"
                );

                web.Source = new Uri(start);
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace, for any failure in the
                // startup sequence.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
