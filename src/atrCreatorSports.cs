/*
 * Dialog whose text box holds attribute lines that move between the box, .Atr files on disk and
 * the selected FieldPak. Save writes the box's lines to a chosen file, and Open replaces the box
 * with a file's lines; neither touches the FieldPak. Load to FieldPak copies an existing .Atr file
 * rather than the box contents to the DriveLetter path, and needs SelectedDrive to be set first.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PakTools
{
    // Attribute Tool: creates .Atr files and saves them to the hard drive for specific occasions,
    // or loads a previously created .Atr file to a FieldPak.
    // An .Atr file is plain text, one attribute a line.
    public class atrCreatorSports : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label attributesLabel;
        private System.Windows.Forms.TextBox attributesTextBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.SaveFileDialog saveAtrFileDialog;
        private System.Windows.Forms.OpenFileDialog openAtrFileDialog;

        public atrCreatorSports()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.attributesLabel = new System.Windows.Forms.Label();
            this.attributesTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveAtrFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openAtrFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // attributesLabel
            // 
            this.attributesLabel.Location = new System.Drawing.Point(12, 9);
            this.attributesLabel.Name = "attributesLabel";
            this.attributesLabel.Size = new System.Drawing.Size(260, 20);
            this.attributesLabel.Text = "Attributes (one a line):";
            // 
            // attributesTextBox
            // 
            this.attributesTextBox.AcceptsReturn = true;
            this.attributesTextBox.Location = new System.Drawing.Point(12, 32);
            this.attributesTextBox.Multiline = true;
            this.attributesTextBox.Name = "attributesTextBox";
            this.attributesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.attributesTextBox.Size = new System.Drawing.Size(260, 180);
            this.attributesTextBox.TabIndex = 0;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(12, 222);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(60, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(78, 222);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(60, 23);
            this.openButton.TabIndex = 2;
            this.openButton.Text = "Open";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(144, 222);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(128, 23);
            this.loadButton.TabIndex = 3;
            this.loadButton.Text = "Load to FieldPak";
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(197, 251);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            // 
            // saveAtrFileDialog / openAtrFileDialog
            // 
            this.saveAtrFileDialog.DefaultExt = "Atr";
            this.saveAtrFileDialog.Filter = "Attribute Files (*.Atr)|*.Atr";
            this.openAtrFileDialog.DefaultExt = "Atr";
            this.openAtrFileDialog.Filter = "Attribute Files (*.Atr)|*.Atr";
            // 
            // atrCreatorSports
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(284, 286);
            this.Controls.Add(this.attributesLabel);
            this.Controls.Add(this.attributesTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "atrCreatorSports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attribute Tool";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (saveAtrFileDialog.ShowDialog(this) == DialogResult.OK)
                saveAtr(saveAtrFileDialog.FileName);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openAtrFileDialog.ShowDialog(this) == DialogResult.OK)
                openAtr(openAtrFileDialog.FileName);
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            // An empty SelectedDrive means no FieldPak is chosen, so the file dialog is not shown
            // at all.
            if (PakToolsForm.variables.SelectedDrive == "")
            {
                MessageBox.Show("Please select a FieldPak first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (openAtrFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                loadAtr(openAtrFileDialog.FileName);
                // Any copy exception leaves the handler, so this message appears only after the
                // copy has returned.
                MessageBox.Show("The attribute file has been placed on the FieldPak.", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void saveAtr(String fileName)
        {
            // Each box line becomes one file line; an empty box writes an empty file.
            File.WriteAllLines(fileName, attributesTextBox.Lines);
        }

        public void openAtr(String fileName)
        {
            // Replaces everything in the box, so unsaved edits are lost.
            attributesTextBox.Lines = File.ReadAllLines(fileName);
        }

        public void loadAtr(String fileName)
        {
            // Overwrite is true, so an .Atr file of the same name on the FieldPak is replaced;
            // only the file name is kept, e.g. Game.Atr is written to DriveLetter + "Game.Atr".
            File.Copy(fileName, PakToolsForm.variables.DriveLetter + Path.GetFileName(fileName), true);
        }
    }
}
