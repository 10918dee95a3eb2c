// Stand-in for the Photon load-balancing client: only the names of its connection protocols.
namespace photon.loadbalancing
{
    public class LoadBalancingPeer
    {
        public enum ConnectionProtocol
        {
            Udp = 0,
            Tcp = 1,
        }
    }
}
