/*
 * First-run dialog that copies both text boxes into dayTrial.trialConstants when OK is clicked or
 * Enter is pressed; the values are stored as typed, even when empty.
 */
using System;
using System.Windows.Forms;

namespace PakTools
{
    // First-run dialog: asks for the company and user names that InitialSetup stores
    public class dongleSetup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label companyLabel;
        private System.Windows.Forms.TextBox companyTextBox;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.Button okButton;

        public dongleSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.companyLabel = new System.Windows.Forms.Label();
            this.companyTextBox = new System.Windows.Forms.TextBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // companyLabel
            // 
            this.companyLabel.Location = new System.Drawing.Point(12, 15);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Size = new System.Drawing.Size(100, 20);
            this.companyLabel.Text = "Company Name:";
            // 
            // companyTextBox
            // 
            this.companyTextBox.Location = new System.Drawing.Point(115, 12);
            this.companyTextBox.Name = "companyTextBox";
            this.companyTextBox.Size = new System.Drawing.Size(160, 20);
            this.companyTextBox.TabIndex = 0;
            // 
            // userLabel
            // 
            this.userLabel.Location = new System.Drawing.Point(12, 45);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(100, 20);
            this.userLabel.Text = "User Name:";
            // 
            // userTextBox
            // 
            this.userTextBox.Location = new System.Drawing.Point(115, 42);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(160, 20);
            this.userTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(200, 75);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // dongleSetup
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(290, 110);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.companyTextBox);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.userTextBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dongleSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PakTools Sport Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs before the dialog closes with DialogResult.OK, so the caller can read the names as
        /// soon as ShowDialog returns.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            dayTrial.trialConstants.companyName = companyTextBox.Text;
            dayTrial.trialConstants.userName = userTextBox.Text;
        }
    }
}
