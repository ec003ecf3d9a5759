using System;
using System.IO;
using System.Net;
using LANVATOFileConstructor;

namespace ProxyBin
{
    // Reads the tape record of the first clip in SATDATA.BIN (layout in Program_ClipNameSAT)
    public class tapeReader
    {
        public class TapeRecord
        {
            // 17..21 are the HD formats; 0 when there is no record
            public static int compression_kind = 0;
        }

        public static void tapeProgram(String DriveLetter, String BINPath)
        {
            // Reset first: the value is static, so a missing or short file must not leave an
            // earlier call's result.
            TapeRecord.compression_kind = 0;
            String binFile = DriveLetter + BINPath + "SATDATA.BIN";
            if (!File.Exists(binFile))
                return;
            byte[] bin = File.ReadAllBytes(binFile);
            // Needs the whole first clip record; a shorter file leaves 0.
            if (bin.Length >= PRJOptions.BINFile.sizeOfHeader + Program_ClipNameSAT.clipRecordSize)
                TapeRecord.compression_kind = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bin, PRJOptions.BINFile.sizeOfHeader + Program_ClipNameSAT.compressionKindOffset));
        }
    }
}
