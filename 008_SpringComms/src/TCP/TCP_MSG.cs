using System;

namespace Spring.Comms.TCP
{
	// Class for using C# event
	// The event thrown holds the corresponding tcp request and is unimplemented on client
	internal class TCP_MSG
	{
		
		public String Data;
		
		public bool RecievedData;
		
		public TCPRequest OwnerTCPRequest;
		
		/// <summary>
		/// A new message starts with empty data, no owner and nothing received.
		/// </summary>
		public TCP_MSG()
		{
			Data = "";
			OwnerTCPRequest = null;
			RecievedData = false;
		}
	}
}
