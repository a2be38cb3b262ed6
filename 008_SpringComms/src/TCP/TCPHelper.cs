using System;
using System.Text;

namespace Spring.Comms.TCP
{
	/// <summary>
	/// TCP helper.
	/// </summary>
	public class TCPHelper
	{
		// Length of int message reading in bytes
		public static readonly int MSGLENGTH = 4;//sizeof(int);
		
		// Length of int packetid reading in bytes
		public static readonly int PACKETIDLENGTH = 4;//sizeof(int);
		
		// this data is attached to message header. (aka this tells the client where message ends )
		public static string CharacterTerminateString = "@!";
		
		// Character Terminate, "Length"
		public static byte[] CharacterTerminate = Encoding.ASCII.GetBytes (CharacterTerminateString);
		
		// Length of Terminate message on both sides
		public static readonly int TERMINATELENGTH = CharacterTerminate.Length;

		/// <summary>
		/// ASCII encoding turns each non-ASCII character into '?' before the Base64 step, so those
		/// characters cannot be recovered.
		/// </summary>
		public static string EncodeTo64(string toEncode)
		{
			byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
			return System.Convert.ToBase64String(toEncodeAsBytes);
		}
	}
}
