/*
 * Builds a project in a temporary folder with PRJOptions and BinManipulation. It then reads the
 * project back through ProxyBin, Program_ClipNameSAT and tapeReader to check the project header,
 * the list of bins and each bin's clip records. AddClips rewrites a bin file with chosen clip
 * records, so reads can be checked against known names and compression kinds. Each test calls
 * writeProject before anything else.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BinEditor;
using LANVATOFileConstructor;
using ProxyBin;
using Xunit;

// DriveLetter + "BIN\\" names plain files on Linux: the FieldPak is "<temp>/d\" for the
// form's readers and writers, and "<temp>/d" for BinManipulation, which adds "\\BIN\\".
public class ProjectTests : IDisposable
{
    private string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private string DriveLetter;
    private string binManipulationDrive;

    public ProjectTests()
    {
        Directory.CreateDirectory(temp);
        binManipulationDrive = temp + "/d";
        DriveLetter = binManipulationDrive + "\\";
    }

    public void Dispose()
    {
        Directory.Delete(temp, true);
    }

    // appends clip records as the SAT writes them and sets the bin's clip count
    private static void AddClips(string binFile, int compressionKind, params string[] clips)
    {
        // Only the first 114 bytes survive, so the file is rewritten as this header followed by
        // exactly the records given here.
        byte[] header = new byte[114];
        Array.Copy(File.ReadAllBytes(binFile), header, 114);
        // The count is stored big-endian at offset 110. For two clips, bytes 110 to 113 become 00
        // 00 00 02.
        BitConverter.GetBytes(IPAddress.HostToNetworkOrder(clips.Length)).CopyTo(header, 110);
        MemoryStream bin = new MemoryStream();
        bin.Write(header, 0, 114);
        foreach (string clip in clips)
        {
            byte[] record = new byte[Program_ClipNameSAT.clipRecordSize];
            // Each record has five 32-byte name slots: the clip name, then name_1 to name_4. For
            // example, Replay is followed by Replay_1 through Replay_4, and the test reads
            // Replay_4 back as clips[1, 4].
            for (int name = 0; name < 5; name++)
                Encoding.ASCII.GetBytes(name == 0 ? clip : clip + "_" + name).CopyTo(record, name * 32);
            // The compression kind is written big-endian at the offset the SAT reader uses;
            // tapeReader later reports it.
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(compressionKind)).CopyTo(record, Program_ClipNameSAT.compressionKindOffset);
            bin.Write(record, 0, record.Length);
        }
        File.WriteAllBytes(binFile, bin.ToArray());
    }

    private string[] ProjectBins(out int[] header)
    {
        string[] bins;
        // Returns the bin file names listed by the project in DriveLetter's BIN folder, and hands
        // back the header integers through the out parameter.
        new ProxyBin.Program().prjProgram(DriveLetter, "BIN\\", out bins, out header);
        return bins;
    }

    [Fact]
    public void CreatedProjectReadsBackWithEachChoice()
    {
        // The four choices come back as the first four header integers, followed by a 1. Passing
        // true also creates the PROXY folder.
        PRJOptions.writeProject(DriveLetter, new[] { 1, 1, 1, 2 }, true);
        int[] header;
        Assert.Equal(new[] { "SATDATA.BIN" }, ProjectBins(out header));
        Assert.Equal(new[] { 1, 1, 1, 2, 1 }, header);
        Assert.True(Directory.Exists(DriveLetter + "PROXY"));

        // Writing a second time over the same folder replaces the header with the new choices.
        PRJOptions.writeProject(DriveLetter, new[] { 0, 0, 0, 1 }, false);
        ProjectBins(out header);
        Assert.Equal(new[] { 0, 0, 0, 1, 1 }, header);
    }

    [Fact]
    public void BinClipsReadWithTheirItemsAndTapeRecord()
    {
        PRJOptions.writeProject(DriveLetter, new[] { 0, 0, 0, 0 }, false);
        // A project with no clips reports compression kind 0.
        tapeReader.tapeProgram(DriveLetter, "BIN\\");
        Assert.Equal(0, tapeReader.TapeRecord.compression_kind);

        // Two clips with compression kind 19. header[5] reads back as the clip count, 2, and
        // tapeReader then reports 19.
        AddClips(DriveLetter + "BIN\\SATDATA.BIN", 19, "Goal", "Replay");
        int[] header;
        string[,] clips = new Program_ClipNameSAT().prjProgram(DriveLetter, "BIN\\", "SATDATA.BIN", out header);
        Assert.Equal(2, header[5]);
        Assert.Equal("Goal", clips[0, 0]);
        Assert.Equal("Replay", clips[1, 0]);
        Assert.Equal("Replay_4", clips[1, 4]);
        tapeReader.tapeProgram(DriveLetter, "BIN\\");
        Assert.Equal(19, tapeReader.TapeRecord.compression_kind);
    }

    [Fact]
    public void UserBinIsCreatedRenamedWithItsClipsAndRemoved()
    {
        PRJOptions.writeProject(DriveLetter, new[] { 0, 0, 0, 0 }, false);
        BinManipulation bins = new BinManipulation();
        int[] header;

        // createUserBin takes the path without its trailing backslash. The new bin is listed after
        // SATDATA.BIN and starts with zero clips.
        bins.createUserBin(binManipulationDrive, "GAME");
        Assert.Equal(new[] { "SATDATA.BIN", "GAME.BIN" }, ProjectBins(out header));
        new Program_ClipNameSAT().prjProgram(DriveLetter, "BIN\\", "GAME.BIN", out header);
        Assert.Equal(0, header[5]);

        // 300 records check that the rename carries every clip across, down to Clip299 at index
        // 299.
        AddClips(DriveLetter + "BIN\\GAME.BIN", 0, Enumerable.Range(0, 300).Select(n => "Clip" + n).ToArray());
        bins.renameUserBin(binManipulationDrive, "GAME.BIN", "FINAL");
        Assert.Equal(new[] { "SATDATA.BIN", "FINAL.BIN" }, ProjectBins(out header));
        Assert.False(File.Exists(DriveLetter + "BIN\\GAME.BIN"));
        string[,] clips = new Program_ClipNameSAT().prjProgram(DriveLetter, "BIN\\", "FINAL.BIN", out header);
        Assert.Equal(300, header[5]);
        Assert.Equal("Clip299", clips[299, 0]);

        // a name that another bin has is refused, and that bin keeps its clips
        bins.createUserBin(binManipulationDrive, "AWAY");
        AddClips(DriveLetter + "BIN\\AWAY.BIN", 0, "Corner");
        // Dialogs clicks the refusal box. Its title must be the only one shown.
        using (Dialogs dialogs = new Dialogs())
        {
            bins.renameUserBin(binManipulationDrive, "FINAL.BIN", "AWAY");
            Assert.Equal(new[] { "File already exists!" }, dialogs.Titles);
        }
        // After the refused rename, both FINAL.BIN and AWAY.BIN keep their names, and AWAY.BIN
        // still holds its one clip.
        Assert.Equal(new[] { "SATDATA.BIN", "FINAL.BIN", "AWAY.BIN" }, ProjectBins(out header));
        new Program_ClipNameSAT().prjProgram(DriveLetter, "BIN\\", "AWAY.BIN", out header);
        Assert.Equal(1, header[5]);

        // Removing a bin drops it from the project list and deletes its file.
        bins.removeUserBin(binManipulationDrive, "FINAL.BIN");
        Assert.Equal(new[] { "SATDATA.BIN", "AWAY.BIN" }, ProjectBins(out header));
        Assert.False(File.Exists(DriveLetter + "BIN\\FINAL.BIN"));
    }
}
