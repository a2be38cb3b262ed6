/*
 * Exception type with only a parameterless constructor and no extra data.
 */
using System;

namespace Spring.Comms.Utils
{
	public class CipherException: Exception 
	{
		public CipherException()
		{
		}
	}
}
