/*
 * Checks GetMac and GetIpAddress against interfaces the test selects itself with the same filter:
 * up and not loopback.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using WpfApplication1.Helper;
using Xunit;

namespace WpfApplication1.Tests
{
    public class WindowsVersionTests
    {
        [Fact]
        public void MacAndIpAddressComeFromAnInterfaceThatIsUpAndNotLoopback()
        {
            NetworkInterface[] up = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .ToArray();
            string[] ipv4 = up.SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString()).ToArray();

            // GetMac must equal the first such interface's physical address, or "" when none is
            // up.
            Assert.Equal(up.Length == 0 ? "" : up[0].GetPhysicalAddress().ToString(), WindowsVersion.GetMac());
            string ip = WindowsVersion.GetIpAddress();
            // With no IPv4 address on any such interface, GetIpAddress gives "".
            if (ipv4.Length == 0)
            {
                Assert.Equal("", ip);
            }
            else
            {
                // Contains accepts any IPv4 address of those interfaces, not only the first.
                Assert.Contains(ip, ipv4);
            }
        }
    }
}
