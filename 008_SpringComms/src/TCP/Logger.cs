using System;

using Newtonsoft.Json;

namespace Spring.Comms.TCP
{
	/// <summary>
	/// Logger.
	/// </summary>
	public static class Logger
	{
		
		// Default print function for logging
		public static void Print(string _s)
		{
		}
		
		// Default log function with tag
		public static void Log(string tag, string message)
		{
			// Writes the tag in brackets, followed directly by the message.
			Console.WriteLine ("["+tag+"]" + message);
		}
	}



}
