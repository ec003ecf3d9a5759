/*
 * Builds a machine identifier. A native MakeUid call fills a two-int MobID_t, then WMI is queried
 * for the MAC addresses of IP-enabled adapters, and the last byte of the first MAC is added into
 * the low half. The result is stored in the static MobIDvariable.mobID, so createMobID must run
 * before that field is read.
 */
using System;
using System.Runtime.InteropServices;
using System.Management;
using System.Net.NetworkInformation;
using System.Net;
namespace PakTools
{

    class MobID
    {


        public struct MobID_t
        {
            public int high;
            public int low;
        }

        public static class MobIDvariable
        {
            public static MobID_t mobID;

        }


        [DllImport("MobID.dll", EntryPoint = "MakeUid")]
        public static extern void MakeUid(ref MobID_t mobID);

        public static void createMobID()
        {
            MobID_t mobID;
            mobID.high = 0;
            mobID.low = 0;



            MakeUid(ref mobID);


            // Collects distinct MAC strings in WMI enumeration order; IndexOf skips duplicates,
            // and the null slots never match a real MAC.
            String[] s1 = new String[100];


            int ct = 0;
            ManagementObjectSearcher manObj = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject wmi in manObj.Get())
            {

                if ((bool)wmi["IPEnabled"] == true)
                {

                    if (wmi["MacAddress"] != null && Array.IndexOf(s1, wmi["MacAddress"].ToString()) < 0)
                    {

                        s1[ct] = (string)wmi["MacAddress"];



                        ct++;


                    }
                }
            }




            int lowtmt = 0;
            // Chars 15–16 of a colon-separated MAC such as 00:11:22:33:44:5A are its last byte,
            // giving 0x5A; at least one MAC must have been found.
            lowtmt = int.Parse(s1[0].Substring(15, 2), System.Globalization.NumberStyles.HexNumber);
            // On a little-endian host this moves the byte to the top, so 0x5A becomes 0x5A000000
            // before it is added to low.
            lowtmt = IPAddress.HostToNetworkOrder(lowtmt);
            mobID.low = mobID.low + lowtmt;
            MobIDvariable.mobID = mobID;



        }


    }
}
