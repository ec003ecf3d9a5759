using System;
using System.IO;
using System.Net;
using System.Text;
using LANVATOFileConstructor;

namespace ProxyBin
{
    // Reads the clips of a bin file. After the 114-byte bin header (layout in
    // LANVATOFileConstructor.PRJOptions) come numberOfClips clip records of 3282 bytes, written by the SAT:
    //   0   clip name (32 bytes, NUL-padded)
    //   32  the clip's four item names (32 bytes each)
    //   160 the tape record: compression kind (int, big-endian), then the rest of the SAT's tape record
    public class Program_ClipNameSAT
    {
        public const int clipRecordSize = 3282;
        public const int compressionKindOffset = 160;

        // returns [clip, 0] the clip's name and [clip, 1..4] its items; header[5] = number of clips
        public String[,] prjProgram(String DriveLetter, String BINPath, String binName, out int[] header)
        {
            byte[] bin = File.ReadAllBytes(DriveLetter + BINPath + binName);
            header = new int[6];
            // The clip count is the big-endian int at bytes 110..113, the last four of the header;
            // header[0..4] stay 0.
            header[5] = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bin, 110));
            String[,] clips = new String[header[5], 5];
            for (int n = 0; n < header[5]; n++)
            {
                // Slot 0 is the clip name, 1..4 the items; clip 2, item 3 starts at sizeOfHeader +
                // 2*3282 + 3*32 = sizeOfHeader + 6660.
                for (int name = 0; name < 5; name++)
                    clips[n, name] = Encoding.ASCII.GetString(bin, PRJOptions.BINFile.sizeOfHeader + n * clipRecordSize + name * 32, 32).TrimEnd('\0');
            }
            return clips;
        }
    }
}
