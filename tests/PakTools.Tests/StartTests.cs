using System;
using System.IO;
using System.Reflection;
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
        return typeof(PakToolsForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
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
        drives.SelectedIndex = 0;
        Assert.Equal((char)1, PakToolsForm.variables.PhysDriveNumber);
    }

    [Fact]
    public void IdentifyReadsTheFieldPakUntilStop()
    {
        File.WriteAllBytes(Path.Combine(fieldPaks, "a.img"), new byte[1 << 20]);
        PakToolsForm.variables.SelectedDrive = "<";
        PakToolsForm.variables.PhysDriveNumber = (char)1;
        PakToolsForm.variables.startStopBit = 0;
        Thread identify = new Thread(() => Call("identifyDiskThread"));
        identify.Start();
        Thread.Sleep(200);
        Assert.True(identify.IsAlive);
        PakToolsForm.variables.startStopBit = 1;
        Assert.True(identify.Join(5000));
        Assert.Equal("Status: Ready", form.statusBar1.Text);
    }
}

static class ItemsExtensions
{
    public static object[] Cast(this ComboBox.ObjectCollection items)
    {
        object[] all = new object[items.Count];
        items.CopyTo(all, 0);
        return all;
    }
}
