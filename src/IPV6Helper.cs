using System.Net;
using System.Net.Sockets;

/// <summary>
/// Picks the address and address family to connect to a host with, so an IPv6-only network gets an
/// IPv6 address.
/// </summary>
public class IPV6Helper
{
    public static void getIPType(string host, string port, out string dest, out AddressFamily family)
    {
        IPAddress address;
        if (!IPAddress.TryParse(host, out address))
        {
            address = Dns.GetHostAddresses(host)[0];
        }
        dest = address.ToString();
        family = address.AddressFamily;
    }
}
