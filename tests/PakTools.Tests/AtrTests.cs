/*
 * Round-trips an attribute list through atrCreatorSports forms. Lines typed into the text box are
 * saved to a file and reopened into a fresh form. The file is then loaded into the FieldPak
 * folder, and that copy must match the saved file line for line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PakTools;
using Xunit;

public class AtrTests : IDisposable
{
    /// <summary>
    /// The trailing slash lets file and folder names be joined by plain concatenation. The Guid
    /// gives each test instance its own folder.
    /// </summary>
    private string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";

    public AtrTests()
    {
        Directory.CreateDirectory(temp + "FieldPak");
    }

    public void Dispose()
    {
        Directory.Delete(temp, true);
    }

    [Fact]
    public void AttributesSaveOpenAndLoadToTheFieldPak()
    {
        atrCreatorSports tool = new atrCreatorSports();
        tool.Controls["attributesTextBox"].Text = "Home\r\nAway\r\nOvertime";
        tool.saveAtr(temp + "game.Atr");

        atrCreatorSports reopened = new atrCreatorSports();
        reopened.openAtr(temp + "game.Atr");
        Assert.Equal(new[] { "Home", "Away", "Overtime" }, ((TextBox)reopened.Controls["attributesTextBox"]).Lines);

        // DriveLetter is a static that every test shares. The trailing slash makes loadAtr's copy
        // land at FieldPak/game.Atr.
        PakToolsForm.variables.DriveLetter = temp + "FieldPak/";
        reopened.loadAtr(temp + "game.Atr");
        Assert.Equal(File.ReadAllLines(temp + "game.Atr"), File.ReadAllLines(temp + "FieldPak/game.Atr"));
    }
}
