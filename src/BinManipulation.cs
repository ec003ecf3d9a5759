using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;

using LANVATOFileConstructor;

namespace BinEditor
{
    /// <summary>
    /// Edits the bin list kept in Cutter.PRJ under DriveLetter\BIN, and the per-bin .BIN files that
    /// list points to.
    /// </summary>
    public class BinManipulation
    {
        /// <summary>
        /// Cutter.PRJ layout as read here: a 118-byte header, then numBins 32-byte name entries,
        /// then numSmears 32-byte entries. The new name is inserted after the last bin entry and
        /// before the smear entries.
        /// </summary>
        public void createUserBin(String DriveLetter, String userBinName)
        {


            DirectoryInfo directory = new DirectoryInfo(DriveLetter + "\\BIN\\");
            String dataPath = "Cutter.PRJ";

            String dataFile = directory.ToString() + dataPath;

            FileStream FileStream = File.OpenRead(dataFile);
            BinaryReader BinaryReader = new BinaryReader(FileStream);

            // read prj init data
            byte[] fileData = new byte[118];
            // Both counts live inside this fixed 118-byte header: the bin count at byte 117 and
            // the smear count at byte 114.
            BinaryReader.Read(fileData, 0, 118);

            // get number of bin files
            byte numBins = (byte)fileData.GetValue(117);
            byte numSmears = (byte)fileData.GetValue(114);

            // Each entry is 32 bytes, so 3 bins take 96 bytes. Each count is one byte, so a list
            // holds at most 255 entries.
            int smearCount = numSmears * 32;
            int binCount = numBins * 32;

            byte[] smearFileData = new byte[smearCount];
            byte[] binFileData = new byte[binCount];

            // skip to bin
            BinaryReader.Read(binFileData, 0, binCount);
            BinaryReader.Read(smearFileData, 0, smearCount);

            int numBinsTemp = numBins;

            String byteString;
            int i = 0;
            char[] char_array = new char[32];
            int index = 0;
            String[] nameArray = new String[numBins];

            // Splits the bin block into 32-byte names and strips trailing NULs, so they compare
            // equal to plain "NAME.BIN" strings.
            while (numBinsTemp > 0)
            {
                int k;
                for (k = 0; k < 32; k++)
                {
                    byteString = binFileData.GetValue(i + k).ToString();
                    char_array[k] = (char)Byte.Parse(byteString);
                }
                String tempString1 = new String(char_array);
                nameArray[index] = tempString1.TrimEnd('\0');
                index++;
                numBinsTemp--;
                i += k;
            }




            BinaryReader.Close();

            FileStream.Close();

            // Exact, case-sensitive match against the stored names. Nothing is written when the
            // name already exists.
            if (Array.IndexOf(nameArray, userBinName + ".BIN") < 0)
            {
                fileData.SetValue(++numBins, 117); //sets the new bin count              

                ASCIIEncoding encoder = new ASCIIEncoding();

                // Names are NUL-padded to 32 bytes. A name longer than 32 bytes makes CopyTo throw
                // before any file is touched.
                byte[] newBin = new byte[32];

                byte[] binName = encoder.GetBytes(userBinName + ".BIN");
                binName.CopyTo(newBin, 0);

                //adds new bin by removing old one, and then writing in a new one with data

                File.Delete(dataFile);
                // The project file is deleted and recreated. The writes must follow the read
                // layout: header, old bins, new entry, smears.
                FileStream FileStream1 = File.Create(dataFile);
                BinaryWriter BinaryWriter = new BinaryWriter(FileStream1);
                BinaryWriter.Write(fileData);
                BinaryWriter.Write(binFileData);
                BinaryWriter.Write(newBin);
                BinaryWriter.Write(smearFileData);
                FileStream1.Close();
                BinaryWriter.Close();
                // add bin data file

                String binPath = directory.ToString() + userBinName + ".BIN";

                FileStream FileStreamW = File.Create(binPath);
                BinaryWriter BinaryWriterW = new BinaryWriter(FileStreamW);

                // Header integers are written big-endian. renameUserBin reads the clip count back
                // with NetworkToHostOrder, and it depends on this field order.
                BinaryWriterW.Write(IPAddress.HostToNetworkOrder(PRJOptions.BINFile.MagicNumber));
                BinaryWriterW.Write(IPAddress.HostToNetworkOrder(PRJOptions.BINFile.sizeOfHeader));
                BinaryWriterW.Write(IPAddress.HostToNetworkOrder(PRJOptions.BINFile.versionNumber));
                BinaryWriterW.Write(PRJOptions.BINFile.prjFileName); //wrtie the clip file name at that spec point 

                // The file-name and user-name fields are fixed at 32 chars and NUL-padded.
                // renameUserBin rewrites them at offsets 38–69 and 70–101.
                Char[] fileName = new Char[32];
                // Also stores the names in the shared PRJOptions.BINFile state.
                PRJOptions.BINFile.thisFileName = (userBinName + ".BIN").ToCharArray();
                PRJOptions.BINFile.thisFileName.CopyTo(fileName, 0);
                BinaryWriterW.Write(fileName);

                Char[] userName = new Char[32];
                PRJOptions.BINFile.userName = userBinName.ToCharArray();
                PRJOptions.BINFile.userName.CopyTo(userName, 0);
                BinaryWriterW.Write(userName);

                BinaryWriterW.Write(IPAddress.HostToNetworkOrder(PRJOptions.BINFile.isBinActive));
                BinaryWriterW.Write(IPAddress.HostToNetworkOrder(PRJOptions.BINFile.clipSortMethod));
                BinaryWriterW.Write(IPAddress.HostToNetworkOrder(PRJOptions.BINFile.numberOfClips));

                BinaryWriterW.Close();
                FileStreamW.Close();

                

            
            }
            else
            {
                MessageBox.Show("There is already a .BIN file with this name, please try again.", "File already exists!", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Drops the entry from Cutter.PRJ first, then deletes the .BIN file. SATDATA.BIN is
        /// refused.
        /// </summary>
        public void removeUserBin(String DriveLetter, String selectedBinName)
        {
            if (selectedBinName != "SATDATA.BIN")
            {
                DirectoryInfo directory = new DirectoryInfo(DriveLetter + "\\BIN\\");
                String dataPath = "Cutter.PRJ";

                String dataFile = directory.ToString() + dataPath;

                String DeleteFile = directory.ToString() + selectedBinName;

                FileStream FileStream = File.OpenRead(dataFile);
                BinaryReader BinaryReader = new BinaryReader(FileStream);

                // read prj init data
                byte[] fileData = new byte[118];
                BinaryReader.Read(fileData, 0, 118);

                // get number of bin files
                byte numBins = (byte)fileData.GetValue(117);
                byte numSmears = (byte)fileData.GetValue(114);

                // binCount is the size after removal, and allBinData adds back one 32-byte slot so
                // every existing entry is read.
                numBins--;

                int smearCount = numSmears * 32;
                int binCount = numBins * 32;

                byte[] smearFileData = new byte[smearCount];
                byte[] binFileData = new byte[binCount];
                byte[] allBinData = new byte[binCount + 32];

                // skip to bin
                BinaryReader.Read(allBinData, 0, allBinData.Length);
                BinaryReader.Read(smearFileData, 0, smearCount);

                // keep every bin entry except the removed one
                for (int i = 0, j = 0; i < allBinData.Length && j < binCount; i += 32)
                {
                    if (Encoding.ASCII.GetString(allBinData, i, 32).TrimEnd('\0') != selectedBinName)
                    {
                        Array.Copy(allBinData, i, binFileData, j, 32);
                        j += 32;
                    }
                }


                BinaryReader.Close();
                FileStream.Close();

                fileData.SetValue(numBins, 117); //sets the new bin count              


                //add new project file
                File.Delete(dataFile);
                // Rewritten in the read order: header with the lowered count, kept bins, then
                // smears.
                FileStream FileStream1 = File.Create(dataFile);
                BinaryWriter BinaryWriter = new BinaryWriter(FileStream1);
                BinaryWriter.Write(fileData);
                BinaryWriter.Write(binFileData);
                BinaryWriter.Write(smearFileData);
                FileStream1.Close();
                BinaryWriter.Close();

                // The .BIN file is deleted only after the project file has been rewritten.
                File.Delete(DeleteFile);
            }
            else
            {
                MessageBox.Show("SATDATA.BIN is reserved, and cannot be removed.", "Reserved Bin", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Renames the entry in Cutter.PRJ, then rewrites the .BIN file under the new name with its
        /// name fields updated.
        /// </summary>
        public void renameUserBin(String DriveLetter, String selectedBinName, String userBinName)
        {
            if (selectedBinName != "SATDATA.BIN")
            {
                DirectoryInfo directory = new DirectoryInfo(DriveLetter + "\\BIN\\");
                String dataPath = "Cutter.PRJ";

                String binDirectory = directory.ToString();

                String dataFile = binDirectory + dataPath;

                // The clash check looks at the disk, not at the name list in Cutter.PRJ.
                if (File.Exists(binDirectory + userBinName + ".BIN"))
                {
                    MessageBox.Show("There is already a .BIN file with this name, please try again.", "File already exists!", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    return;
                }

                FileStream FileStream = File.OpenRead(dataFile);
                BinaryReader BinaryReader = new BinaryReader(FileStream);

                // read prj init data
                byte[] fileData = new byte[118];
                BinaryReader.Read(fileData, 0, 118);

                // get number of bin files
                byte numBins = (byte)fileData.GetValue(117);
                byte numSmears = (byte)fileData.GetValue(114);

                int smearCount = numSmears * 32;
                int binCount = numBins * 32;

                byte[] smearFileData = new byte[smearCount];
                byte[] binFileData = new byte[binCount];

                // skip to bin
                BinaryReader.Read(binFileData, 0, binCount);
                BinaryReader.Read(smearFileData, 0, smearCount);

                BinaryReader.Close();
                FileStream.Close();

                ASCIIEncoding encoder = new ASCIIEncoding();

                byte[] renamedBin = new byte[32];

                byte[] binName = encoder.GetBytes(userBinName + ".BIN");
                binName.CopyTo(renamedBin, 0);

                int i = 0;
                String byteString;
                char[] char_array = new char[32];
                String[] nameArray = new String[numBins];
                int index = 0;

                // numBins is reused as the loop counter here. Byte 117 of fileData is untouched,
                // so the stored count stays the same. The loop stops at the first match by zeroing
                // numBins.
                while (numBins > 0)
                {
                    int k;
                    for (k = 0; k < 32; k++)
                    {
                        byteString = binFileData.GetValue(i + k).ToString();
                        char_array[k] = (char)Byte.Parse(byteString);
                    }
                    String tempString1 = new String(char_array);
                    nameArray[index] = tempString1.TrimEnd('\0');
                    if (selectedBinName == nameArray[index])
                    {
                        numBins = 0;

                        // Overwrites the 32 bytes of the matched slot with the new padded name.
                        for (int x = 0, y = i; i < (y + k); i++, x++)
                        {
                            binFileData.SetValue(renamedBin[x], i);
                        }
                    }
                    else
                    {
                        index++;
                        numBins--;
                        i += k;
                    }
                    
                    
                }

                File.Delete(dataFile);
                FileStream FileStream4 = File.Create(dataFile);
                BinaryWriter BinaryWriter3 = new BinaryWriter(FileStream4);
                BinaryWriter3.Write(fileData);
                BinaryWriter3.Write(binFileData);
                BinaryWriter3.Write(smearFileData);
                FileStream4.Close();
                BinaryWriter3.Close();

                ////// WRITE NEW FILE ///////////

                String newFile = binDirectory + userBinName + ".BIN";
                String oldFile = binDirectory + selectedBinName;

                FileStream FileStream2 = File.OpenRead(oldFile);
                BinaryReader BinaryReader2 = new BinaryReader(FileStream2);

                byte[] fileDataW = new byte[PRJOptions.BINFile.sizeOfHeader];
                BinaryReader2.Read(fileDataW, 0, PRJOptions.BINFile.sizeOfHeader);

                // The clip count is read as a big-endian Int32 at offset 110 of the header, after
                // the two 32-byte name fields and two 4-byte fields.
                int clipCount = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(fileDataW, 110));

                int clipByte = clipCount * ProxyBin.Program_ClipNameSAT.clipRecordSize;

                byte[] binClipData = new byte[clipByte];

                BinaryReader2.Read(binClipData, 0, clipByte);

                BinaryReader2.Close();

                // new x-ref filename info
                byte[] xRefUserName = new byte[32];
                byte[] xRefUserName1 = encoder.GetBytes(userBinName);
                xRefUserName1.CopyTo(xRefUserName, 0);

                byte[] xRefFileName = new byte[32];
                byte[] xRefFileName1 = encoder.GetBytes(userBinName + ".BIN");
                xRefFileName1.CopyTo(xRefFileName, 0);

                // Offsets 38–69 hold the file name and 70–101 the user name, matching the 32-char
                // fields createUserBin writes.
                int j1 = 38;
                int k1 = 0;
                while (j1 < 70)     //copy new filename
                {
                    fileDataW.SetValue(xRefFileName[k1], j1);
                    j1++;
                    k1++;
                }
                k1 = 0;
                while (j1 < 102)    // copy new Usrname
                {
                    fileDataW.SetValue(xRefUserName[k1], j1);
                    j1++;
                    k1++;
                }
                BinaryReader.Close();
                FileStream.Close();

                // The old file can be deleted here because its header and clip data are already
                // held in memory.
                File.Delete(oldFile);
                FileStream FileStream1 = File.Create(newFile);
                BinaryWriter BinaryWriter = new BinaryWriter(FileStream1);
                BinaryWriter.Write(fileDataW);
                BinaryWriter.Write(binClipData);
                FileStream1.Close();
                BinaryWriter.Close();
            }
            else
            {
                MessageBox.Show("SATDATA.BIN is reserved, and cannot be renamed.", "Reserved Bin", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }
    }
}
