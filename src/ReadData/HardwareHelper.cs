/*
 * Picks a MAC address for this machine from its network interfaces.
 */
using System.Linq;
using System.Net.NetworkInformation;

namespace ReadData
{
    public class HardwareHelper
    {
        /// <summary>
        /// 本机网卡地址
        /// </summary>
        public string GetMacAddress()
        {
            // The first non-loopback interface that has a hardware address wins, in the order the
            // system lists them; with none the result is an empty string, and ToString gives hex
            // digits without separators.
            NetworkInterface NIC = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return NIC == null ? "" : NIC.GetPhysicalAddress().ToString();
        }
    }
}
