/*
 * Licence dialog: the constructor builds this machine's product code and shows it in a read-only
 * box. Register checks the typed key against that code and stores it only when it matches. Cancel
 * or Escape closes the dialog without storing anything.
 */
using System;
using System.Windows.Forms;

namespace PakTools
{
    // Help > Purchase, and the end of the trial: shows this machine's product code and takes a licence key
    public class licKeyForm1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label productCodeLabel;
        private System.Windows.Forms.TextBox productCodeTextBox;
        private System.Windows.Forms.Label keyLabel;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.Button cancelButton;

        public licKeyForm1()
        {
            InitializeComponent();
            // Must run before the join, since it fills dayTrial.trialConstants.productCode with
            // five parts of four hex digits, shown as XXXX-XXXX-XXXX-XXXX-XXXX.
            licKeyGen.createProductCode();
            productCodeTextBox.Text = String.Join("-", dayTrial.trialConstants.productCode);
        }

        private void InitializeComponent()
        {
            this.productCodeLabel = new System.Windows.Forms.Label();
            this.productCodeTextBox = new System.Windows.Forms.TextBox();
            this.keyLabel = new System.Windows.Forms.Label();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.registerButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productCodeLabel
            // 
            this.productCodeLabel.Location = new System.Drawing.Point(12, 12);
            this.productCodeLabel.Name = "productCodeLabel";
            this.productCodeLabel.Size = new System.Drawing.Size(360, 20);
            this.productCodeLabel.Text = "Product Code (send it to BeldeDor to purchase a licence):";
            // 
            // productCodeTextBox
            // 
            this.productCodeTextBox.Location = new System.Drawing.Point(12, 35);
            this.productCodeTextBox.Name = "productCodeTextBox";
            this.productCodeTextBox.ReadOnly = true;
            this.productCodeTextBox.Size = new System.Drawing.Size(360, 20);
            // 
            // keyLabel
            // 
            this.keyLabel.Location = new System.Drawing.Point(12, 65);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(360, 20);
            this.keyLabel.Text = "Licence Key:";
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(12, 88);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(360, 20);
            this.keyTextBox.TabIndex = 0;
            // 
            // registerButton
            // 
            this.registerButton.Location = new System.Drawing.Point(216, 120);
            this.registerButton.Name = "registerButton";
            this.registerButton.Size = new System.Drawing.Size(75, 23);
            this.registerButton.TabIndex = 1;
            this.registerButton.Text = "Register";
            this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 120);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // licKeyForm1
            // 
            this.AcceptButton = this.registerButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 155);
            this.Controls.Add(this.productCodeLabel);
            this.Controls.Add(this.productCodeTextBox);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "licKeyForm1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase PakTools Sport";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is rejected before any signature check.
            if (keyTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a Licence Key.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!licKeyGen.keyMatches(keyTextBox.Text))
            {
                MessageBox.Show("The Licence Key does not match this Product Code.", "Invalid Licence Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The form closes only on this path, so a key that does not match leaves it open
                // for another try.
                licKeyGen.storeLicense(keyTextBox.Text);
                MessageBox.Show("Thank you, PakTools Sport is now licensed.", "Licence Registered", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }
    }
}
