// Stand-in for the router's UPnP port-mapping service as Windows' NATUPnP library (NATUPNPLib)
// reaches it: a request to map a port is answered at once with the address of the machine it
// maps to (this machine's own) and the port asked for; nothing goes on the network.
namespace NATUPNPLib
{
	public class UPnPNATClass
	{
		public StaticPortMappingCollection StaticPortMappingCollection = new StaticPortMappingCollection();
	}

	public class StaticPortMappingCollection
	{
		public StaticPortMapping Add(int externalPort, string protocol, int internalPort, string internalClient, bool enabled, string description)
		{
			return new StaticPortMapping { ExternalIPAddress = internalClient, ExternalPort = externalPort };
		}

		public void Remove(int externalPort, string protocol)
		{
		}
	}

	public class StaticPortMapping
	{
		public string ExternalIPAddress;
		public int ExternalPort;
	}
}
