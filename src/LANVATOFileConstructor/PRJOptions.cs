/*
 * Collects the settings for a new project in a dialog, saves some of them as user settings, and
 * writes a fresh Cutter.PRJ and an empty SATDATA.BIN into the drive's BIN folder.
 * createButton_Click packs the four combo box indexes into an array, which writeProject stores as
 * single bytes at offsets 110 to 113 of the project file. The bin header takes its values from the
 * static BINFile fields, and its ints are written big-endian.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using PakTools;
using PakTools.Properties;

namespace LANVATOFileConstructor
{
    // Create Project: writes a new project onto the selected FieldPak.
    //
    // Cutter.PRJ: a 118-byte header, then the bin names, then the smear names (32 bytes each, NUL-padded).
    //   0   project file name (26 bytes, NUL-padded)
    //   110 audio format (0 .AIF, 1 .WAV)      111 audio rate (0 48 KHz, 1 44.1 KHz)
    //   112 media type (0 OMF, 1 MXF)          113 video format (0 NTSC, 1 PAL, 2 SECAM)
    //   114 smear count                        117 bin count
    // BIN file: a 114-byte header, ints big-endian: 0 MagicNumber, 4 sizeOfHeader, 8 versionNumber,
    //   12 prjFileName (26), 38 thisFileName (32), 70 userName (32), 102 isBinActive, 106 clipSortMethod,
    //   110 numberOfClips; then the clip records (layout in ProxyBin.Program_ClipNameSAT).
    public class PRJOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Offset of the first of the four option bytes in Cutter.PRJ; ProxyBin reads them back
        /// from this same offset.
        /// </summary>
        public const int headerFields = 110;

        public class BINFile
        {
            public static int MagicNumber = 0x42494E20;
            /// <summary>
            /// 114 = 12 bytes for three ints + 26 + 32 + 32 + 12 bytes for three more ints, which
            /// is exactly what writeProject writes.
            /// </summary>
            public static int sizeOfHeader = 114;
            public static int versionNumber = 1;
            public static char[] prjFileName = "Cutter.PRJ".PadRight(26, '\0').ToCharArray();
            public static char[] thisFileName;
            public static char[] userName;
            public static int isBinActive = 1;
            public static int clipSortMethod = 0;
            public static int numberOfClips = 0;
        }

        private System.Windows.Forms.Label audioFormatLabel;
        private System.Windows.Forms.ComboBox audioFormatComboBox;
        private System.Windows.Forms.Label audioRateLabel;
        private System.Windows.Forms.ComboBox audioRateComboBox;
        private System.Windows.Forms.Label mediaTypeLabel;
        private System.Windows.Forms.ComboBox mediaTypeComboBox;
        private System.Windows.Forms.Label videoFormatLabel;
        private System.Windows.Forms.ComboBox videoFormatComboBox;
        private System.Windows.Forms.CheckBox proxyCheckBox;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.Button cancelButton;

        public PRJOptions()
        {
            InitializeComponent();
            audioFormatComboBox.SelectedIndex = 0;
            // Only the rate, media type and proxy choices are stored, so audio format and video
            // format always start at their first entry.
            audioRateComboBox.SelectedIndex = Settings.Default.fourfourK ? 1 : 0;
            mediaTypeComboBox.SelectedIndex = Settings.Default.MXF ? 1 : 0;
            videoFormatComboBox.SelectedIndex = 0;
            proxyCheckBox.Checked = Settings.Default.proxyFolder;
        }

        private void InitializeComponent()
        {
            this.audioFormatLabel = new System.Windows.Forms.Label();
            this.audioFormatComboBox = new System.Windows.Forms.ComboBox();
            this.audioRateLabel = new System.Windows.Forms.Label();
            this.audioRateComboBox = new System.Windows.Forms.ComboBox();
            this.mediaTypeLabel = new System.Windows.Forms.Label();
            this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
            this.videoFormatLabel = new System.Windows.Forms.Label();
            this.videoFormatComboBox = new System.Windows.Forms.ComboBox();
            this.proxyCheckBox = new System.Windows.Forms.CheckBox();
            this.createButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // audioFormatLabel
            // 
            this.audioFormatLabel.Location = new System.Drawing.Point(12, 15);
            this.audioFormatLabel.Name = "audioFormatLabel";
            this.audioFormatLabel.Size = new System.Drawing.Size(90, 20);
            this.audioFormatLabel.Text = "Audio Format:";
            // 
            // audioFormatComboBox
            // 
            this.audioFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioFormatComboBox.Items.AddRange(new object[] { ".AIF", ".WAV" });
            this.audioFormatComboBox.Location = new System.Drawing.Point(105, 12);
            this.audioFormatComboBox.Name = "audioFormatComboBox";
            this.audioFormatComboBox.Size = new System.Drawing.Size(120, 21);
            this.audioFormatComboBox.TabIndex = 0;
            // 
            // audioRateLabel
            // 
            this.audioRateLabel.Location = new System.Drawing.Point(12, 45);
            this.audioRateLabel.Name = "audioRateLabel";
            this.audioRateLabel.Size = new System.Drawing.Size(90, 20);
            this.audioRateLabel.Text = "Audio Rate:";
            // 
            // audioRateComboBox
            // 
            this.audioRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioRateComboBox.Items.AddRange(new object[] { "48 KHz", "44.1 KHz" });
            this.audioRateComboBox.Location = new System.Drawing.Point(105, 42);
            this.audioRateComboBox.Name = "audioRateComboBox";
            this.audioRateComboBox.Size = new System.Drawing.Size(120, 21);
            this.audioRateComboBox.TabIndex = 1;
            // 
            // mediaTypeLabel
            // 
            this.mediaTypeLabel.Location = new System.Drawing.Point(12, 75);
            this.mediaTypeLabel.Name = "mediaTypeLabel";
            this.mediaTypeLabel.Size = new System.Drawing.Size(90, 20);
            this.mediaTypeLabel.Text = "Media Type:";
            // 
            // mediaTypeComboBox
            // 
            this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mediaTypeComboBox.Items.AddRange(new object[] { "OMF", "MXF" });
            this.mediaTypeComboBox.Location = new System.Drawing.Point(105, 72);
            this.mediaTypeComboBox.Name = "mediaTypeComboBox";
            this.mediaTypeComboBox.Size = new System.Drawing.Size(120, 21);
            this.mediaTypeComboBox.TabIndex = 2;
            // 
            // videoFormatLabel
            // 
            this.videoFormatLabel.Location = new System.Drawing.Point(12, 105);
            this.videoFormatLabel.Name = "videoFormatLabel";
            this.videoFormatLabel.Size = new System.Drawing.Size(90, 20);
            this.videoFormatLabel.Text = "Video Format:";
            // 
            // videoFormatComboBox
            // 
            this.videoFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoFormatComboBox.Items.AddRange(new object[] { "NTSC", "PAL", "SECAM" });
            this.videoFormatComboBox.Location = new System.Drawing.Point(105, 102);
            this.videoFormatComboBox.Name = "videoFormatComboBox";
            this.videoFormatComboBox.Size = new System.Drawing.Size(120, 21);
            this.videoFormatComboBox.TabIndex = 3;
            // 
            // proxyCheckBox
            // 
            this.proxyCheckBox.Location = new System.Drawing.Point(12, 132);
            this.proxyCheckBox.Name = "proxyCheckBox";
            this.proxyCheckBox.Size = new System.Drawing.Size(213, 20);
            this.proxyCheckBox.TabIndex = 4;
            this.proxyCheckBox.Text = "Create a Proxy folder";
            // 
            // createButton
            // 
            this.createButton.Location = new System.Drawing.Point(69, 162);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(75, 23);
            this.createButton.TabIndex = 5;
            this.createButton.Text = "Create";
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(150, 162);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // PRJOptions
            // 
            this.AcceptButton = this.createButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(240, 197);
            this.Controls.Add(this.audioFormatLabel);
            this.Controls.Add(this.audioFormatComboBox);
            this.Controls.Add(this.audioRateLabel);
            this.Controls.Add(this.audioRateComboBox);
            this.Controls.Add(this.mediaTypeLabel);
            this.Controls.Add(this.mediaTypeComboBox);
            this.Controls.Add(this.videoFormatLabel);
            this.Controls.Add(this.videoFormatComboBox);
            this.Controls.Add(this.proxyCheckBox);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PRJOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Project";
            this.ResumeLayout(false);
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            // Both flags of each pair are written, so only one of them is true.
            Settings.Default.foureightK = audioRateComboBox.SelectedIndex == 0;
            Settings.Default.fourfourK = audioRateComboBox.SelectedIndex == 1;
            Settings.Default.OMF = mediaTypeComboBox.SelectedIndex == 0;
            Settings.Default.MXF = mediaTypeComboBox.SelectedIndex == 1;
            Settings.Default.proxyFolder = proxyCheckBox.Checked;
            Settings.Default.Save();
            // The order must match offsets 110 to 113: for example, .WAV, 48 KHz, MXF, PAL gives
            // the bytes 1, 0, 1, 1.
            int[] header = { audioFormatComboBox.SelectedIndex, audioRateComboBox.SelectedIndex,
                             mediaTypeComboBox.SelectedIndex, videoFormatComboBox.SelectedIndex };
            // DriveLetter is joined directly to "BIN\\", so it has to end with a separator, as in
            // "E:\\".
            writeProject(PakToolsForm.variables.DriveLetter, header, proxyCheckBox.Checked);
            this.Close();
        }

        // header: audio format, audio rate, media type, video format
        public static void writeProject(String DriveLetter, int[] header, bool proxyFolder)
        {
            Directory.CreateDirectory(DriveLetter + "BIN\\");
            // 118 header bytes plus one 32-byte bin name. The smear count at 114 stays 0, and the
            // bin count at 117 is set to 1.
            byte[] prj = new byte[118 + 32];
            Encoding.ASCII.GetBytes(BINFile.prjFileName).CopyTo(prj, 0);
            for (int i = 0; i < 4; i++)
                prj[headerFields + i] = (byte)header[i];
            prj[117] = 1;
            // The name fills bytes 118 to 128, and the rest stays NUL, which ProxyBin trims off
            // when it reads the name.
            Encoding.ASCII.GetBytes("SATDATA.BIN").CopyTo(prj, 118);
            File.WriteAllBytes(DriveLetter + "BIN\\" + "Cutter.PRJ", prj);

            // File.Create truncates any existing bin, so the project starts with zero clips.
            BinaryWriter bin = new BinaryWriter(File.Create(DriveLetter + "BIN\\" + "SATDATA.BIN"));
            // On little-endian hosts HostToNetworkOrder swaps the bytes, which gives the
            // big-endian ints the layout requires.
            bin.Write(IPAddress.HostToNetworkOrder(BINFile.MagicNumber));
            bin.Write(IPAddress.HostToNetworkOrder(BINFile.sizeOfHeader));
            bin.Write(IPAddress.HostToNetworkOrder(BINFile.versionNumber));
            // BinaryWriter's default UTF-8 encoding writes one byte per ASCII char, so each array
            // takes exactly its length in bytes.
            bin.Write(BINFile.prjFileName);
            bin.Write("SATDATA.BIN".PadRight(32, '\0').ToCharArray());
            bin.Write("SATDATA".PadRight(32, '\0').ToCharArray());
            bin.Write(IPAddress.HostToNetworkOrder(BINFile.isBinActive));
            bin.Write(IPAddress.HostToNetworkOrder(BINFile.clipSortMethod));
            bin.Write(IPAddress.HostToNetworkOrder(BINFile.numberOfClips));
            bin.Close();

            // The PROXY folder is made at the drive root, not under BIN.
            if (proxyFolder)
                Directory.CreateDirectory(DriveLetter + "PROXY");
        }
    }
}
