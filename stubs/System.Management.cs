// Stand-in for WMI's System.Management (Mono's throws NotImplementedException), for the one
// query MobID makes: Win32_NetworkAdapterConfiguration's IPEnabled and MacAddress
// ("XX:XX:XX:XX:XX:XX"), read from this machine's network interfaces.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObject
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        internal ManagementObject(NetworkInterface adapter)
        {
            byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
            properties["IPEnabled"] = adapter.OperationalStatus == OperationalStatus.Up;
            properties["MacAddress"] = mac.Length == 6 ? BitConverter.ToString(mac).Replace('-', ':') : null;
        }
    }

    public class ManagementObjectSearcher
    {
        /// <summary>
        /// The query string is ignored, unlike WMI's searcher, which runs the given query; Get
        /// always returns the non-loopback adapters.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
        }

        public IEnumerable<ManagementObject> Get()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    yield return new ManagementObject(adapter);
            }
        }
    }
}
