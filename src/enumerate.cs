/*
 * Fixed dialog with no control box shown during a FieldPak scan; nothing in it closes it, so the
 * caller must.
 */
using System;
using System.Windows.Forms;

namespace PakTools
{
    // Shown while the program scans for FieldPaks
    public class enumerate : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label scanLabel;

        public enumerate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.scanLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // scanLabel
            // 
            this.scanLabel.Location = new System.Drawing.Point(12, 20);
            this.scanLabel.Name = "scanLabel";
            this.scanLabel.Size = new System.Drawing.Size(236, 20);
            this.scanLabel.Text = "Scanning for FieldPaks, please wait...";
            this.scanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // enumerate
            // 
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.Controls.Add(this.scanLabel);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "enumerate";
            this.ShowInTaskbar = false;
            this.Text = "Scanning";
            this.ResumeLayout(false);
        }
    }
}
