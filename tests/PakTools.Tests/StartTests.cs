/*
 * Drives PakToolsForm with its FieldPak scan pointed at a temporary folder through FIELDPAK_DIR,
 * where a zeroed .img file is listed as an unformatted physical device. Private handlers and
 * fields are reached by reflection through Call and Field. Dialogs clicks through the
 * confirmations, so each test can assert the order of box titles. PakToolsForm.variables is static
 * and shared by every test, so each test sets the parts it relies on before the call that reads
 * them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PakTools;
using Xunit;

public class StartTests : IDisposable
{
    private string fieldPaks = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private PakToolsForm form;

    public StartTests()
    {
        Directory.CreateDirectory(fieldPaks);
        Environment.SetEnvironmentVariable("FIELDPAK_DIR", fieldPaks);
        form = new PakToolsForm();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(fieldPaks, true);
    }

    private object Call(string method, params object[] args)
    {
        // Finds non-public instance members only. A wrong name makes GetMethod return null, so
        // Invoke throws NullReferenceException; an exception inside the method arrives wrapped in
        // TargetInvocationException.
        return typeof(PakToolsForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
    }

    private object Field(string name)
    {
        return typeof(PakToolsForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    /// <summary>
    /// Fails the test on any nonzero exit code, so a refused mke2fs or mount stops the test before
    /// the form is checked.
    /// </summary>
    private static void Run(string command, string arguments)
    {
        Process run = Process.Start(command, arguments);
        run.WaitForExit();
        Assert.Equal(0, run.ExitCode);
    }

    [Fact]
    public void MainFormBuildsItsWindowResourcesAndNotifications()
    {
        Assert.Equal("PakTools Sport", form.Text);
        Assert.NotNull(form.Icon);
        Assert.StartsWith("Select a FieldPak", form.label1.Text);
        Assert.Equal("Registration for Shell Events Complete", form.statusBar1.Text);
    }

    [Fact]
    public void ScanListsAnUnformattedFieldPakByItsPhysicalDevice()
    {
        File.WriteAllBytes(Path.Combine(fieldPaks, "a.img"), new byte[1 << 20]);
        // The scan alone sets PhysDriveNumber to 1, before anything is selected in the combo box.
        Call("enumerator", 3);
        ComboBox drives = (ComboBox)form.diskSelectionGroupBox.Controls["lanvatoDriveComboBox"];
        Assert.Equal(new object[] { "<Unformatted Disk>      Physical Device: 1" }, drives.Items.Cast());
        Assert.Equal((char)1, PakToolsForm.variables.PhysDriveNumber);
    }

    [Fact]
    public void SelectingAFieldPakMakesItTheOneToFormatAndIdentify()
    {
        File.WriteAllBytes(Path.Combine(fieldPaks, "a.img"), new byte[1 << 20]);
        File.WriteAllBytes(Path.Combine(fieldPaks, "b.img"), new byte[1 << 20]);
        Call("enumerator", 3);
        ComboBox drives = (ComboBox)form.diskSelectionGroupBox.Controls["lanvatoDriveComboBox"];
        // With two images listed, choosing index 0 makes device 1 the selected one.
        drives.SelectedIndex = 0;
        Assert.Equal((char)1, PakToolsForm.variables.PhysDriveNumber);
    }

    [Fact]
    public void FormatWritesTheSelectedFieldPakAndScansAgain()
    {
        string image = Path.Combine(fieldPaks, "a.img");
        File.WriteAllBytes(image, new byte[1 << 20]);
        Call("enumerator", 3);
        ComboBox drives = (ComboBox)form.diskSelectionGroupBox.Controls["lanvatoDriveComboBox"];
        drives.SelectedIndex = 0;
        // Format must still write to the image chosen in the combo box, not to this path.
        PakToolsForm.variables.DriveLetter = fieldPaks + "/";   // a drive that was selected before
        ((Control)Field("unformattedDriveTextBox")).Text = "GAME1";
        using (Dialogs dialogs = new Dialogs())
        {
            Call("formatButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Format the FieldPak?", "Format Complete" }, dialogs.Titles);
        }
        byte[] boot = File.ReadAllBytes(image);
        // Offset 3 holds the 8-byte OEM name and offset 71 the volume label of a FAT32 boot
        // sector. The label must be the text typed into unformattedDriveTextBox.
        Assert.Equal("LANVATO GAME1", Encoding.ASCII.GetString(boot, 3, 8) + Encoding.ASCII.GetString(boot, 71, 5));
        Assert.False(((Control)Field("splashScreenGroupBox")).Enabled);   // no drive is shown until one is selected

        // the FieldPak is gone when Format runs: the format fails and says so
        drives.SelectedIndex = 0;
        // The image is missing when Format runs, and the timer writes it again 5000 ms later.
        File.Delete(image);
        using (Dialogs dialogs = new Dialogs())
        using (new System.Threading.Timer(state => File.WriteAllBytes(image, new byte[1 << 20]), null, 5000, Timeout.Infinite))
        {
            Call("formatButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Format the FieldPak?", "Format Failed" }, dialogs.Titles);
        }
    }

    [Fact]
    public void DiskInfoShowsTheSizesOfAFieldPak()
    {
        // a 64 MB volume that DriveInfo lists (minixdf: its size counts the file system's own blocks)
        string drive = Path.Combine(fieldPaks, "fp");
        Directory.CreateDirectory(drive);
        // -F allows writing to a plain file, -q silences output, and -m 0 reserves no blocks for
        // root, so all 64M count toward the file system.
        Run("mke2fs", "-q -F -m 0 " + drive + ".ext2 64M");
        Run("mount", "-o loop,minixdf " + drive + ".ext2 " + drive);
        try
        {
            // Capacity is shown in whole megabytes, so the 64M image reads as "64 MB".
            Call("DriveCheck", drive);
            Assert.Equal("64 MB", ((Control)Field("CapacityValue")).Text);
            Assert.EndsWith(" MB", ((Control)Field("FreeSpaceValue")).Text);
        }
        finally
        {
            // Unmounts even when an assert fails, so Dispose can delete the folder.
            Run("umount", drive);
        }
    }

    [Fact]
    public void IdentifyReadsTheFieldPakUntilStop()
    {
        File.WriteAllBytes(Path.Combine(fieldPaks, "a.img"), new byte[1 << 20]);
        // Sets the selection directly instead of scanning: device 1, with a drive text starting
        // with "<" like the unformatted entry the scan lists.
        PakToolsForm.variables.SelectedDrive = "<";
        PakToolsForm.variables.PhysDriveNumber = (char)1;
        // While startStopBit is 0, identifyDiskThread keeps running. Setting it to 1 makes the
        // thread return, and Join checks that it does within 5 s.
        PakToolsForm.variables.startStopBit = 0;
        Thread identify = new Thread(() => Call("identifyDiskThread"));
        identify.Start();
        Thread.Sleep(200);
        Assert.True(identify.IsAlive);
        PakToolsForm.variables.startStopBit = 1;
        Assert.True(identify.Join(5000));
        // Lets pending window messages run before the status bar text is read.
        Application.DoEvents();
        Assert.Equal("Status: Ready", form.statusBar1.Text);
    }

    [Fact]
    public void ClosingTheWindowStopsIdentify()
    {
        File.WriteAllBytes(Path.Combine(fieldPaks, "a.img"), new byte[1 << 20]);
        Call("enumerator", 3);
        ((ComboBox)form.diskSelectionGroupBox.Controls["lanvatoDriveComboBox"]).SelectedIndex = 0;
        using (new Dialogs())
            Call("identifyButton_Click", null, EventArgs.Empty);
        Thread identify = (Thread)Field("identifyThread");
        Assert.True(identify.IsAlive);
        // Close alone must end the thread. The finally sets startStopBit to 1 anyway, so a thread
        // Close did not stop still ends and later tests start with the bit set.
        form.Close();
        try
        {
            Assert.True(identify.Join(5000));
        }
        finally
        {
            PakToolsForm.variables.startStopBit = 1;
        }
    }
}

/// <summary>
/// Copies a ComboBox's items into an array so Assert.Equal can compare them item by item.
/// </summary>
static class ItemsExtensions
{
    public static object[] Cast(this ComboBox.ObjectCollection items)
    {
        object[] all = new object[items.Count];
        items.CopyTo(all, 0);
        return all;
    }
}
