using System;
using System.IO;
using System.Text;
using LANVATOFileConstructor;

namespace ProxyBin
{
    // Reads a FieldPak's project file, Cutter.PRJ (layout in LANVATOFileConstructor.PRJOptions)
    public class Program
    {
        // header: 0 audio format, 1 audio rate, 2 media type, 3 video format, 4 number of bins
        public void prjProgram(String DriveLetter, String BINPath, out String[] BINFiles, out int[] header)
        {
            byte[] prj = File.ReadAllBytes(DriveLetter + BINPath + "Cutter.PRJ");
            header = new int[5];
            for (int i = 0; i < 4; i++)
                header[i] = prj[PRJOptions.headerFields + i];
            header[4] = prj[117];
            BINFiles = new String[header[4]];
            for (int i = 0; i < header[4]; i++)
                BINFiles[i] = Encoding.ASCII.GetString(prj, 118 + i * 32, 32).TrimEnd('\0');
        }
    }
}
