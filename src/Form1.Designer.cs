using System.Drawing;
using System.Windows.Forms;

namespace MyBrowserApp
{
    public partial class Form1 : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            //
            // Form1
            //
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1200, 800);
            BackColor = Color.Black;
            Text = "Draco Coin";
            StartPosition = FormStartPosition.CenterScreen;
            Icon = new Icon(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "draco.ico"));
            FormBorderStyle = FormBorderStyle.Sizable;
            ControlBox = true;
            MaximizeBox = true;
            MinimizeBox = true;
        }
    }
}
