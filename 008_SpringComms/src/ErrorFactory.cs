/*
 * Collects error messages per key object and turns them into JSON. ErrorDataPacket holds parallel
 * head and body lists plus a one-byte payload. ErrorFactory keeps one packet per object in
 * ObjectErrorMap, and AddError and SetErrorPayload fill it. FinalizeErrorOut serializes the packet
 * through EntryHandler and then removes it or empties its lists. The constructor is private, so
 * every caller shares the map of the Singleton instance.
 */
namespace Spring.Comms
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;

	using Newtonsoft.Json.Linq;

	using System.Net.Security;
	using Encrypt.CertExpire;

	[Android.Runtime.PreserveAttribute(AllMembers = true)]
	public class ErrorDataPacket : DataPacket
	{
		public List<string> MsgHeadStacks;
		public List<string> MsgBodyStacks;
		public byte ErrorPayload;
		/// <summary>
		/// Detection is by text alone: true only when both field names MsgHeadStacks and
		/// ErrorPayload appear somewhere in the string, matched case-sensitively; the input must
		/// not be null.
		/// </summary>
		public static bool IsErrorDataPacket(string inJSONString)
		{
			bool isError = false;

			if(inJSONString.Contains("MsgHeadStacks") && inJSONString.Contains("ErrorPayload"))
				isError = true;
			
			return isError;
		}


		public ErrorDataPacket()
		{
			MsgHeadStacks = new List<string>();
			MsgBodyStacks = new List<string>();
		}
	}

	public class ErrorFactory
	{
		private static ErrorFactory TheFactory;
		public static ErrorFactory Singleton
		{
			get
			{
				if(TheFactory == null)
				{
					TheFactory = new ErrorFactory();
				}
				
				return TheFactory;
			}
		}
		
		private ErrorFactory()
		{
		}
		
		public Dictionary<object, ErrorDataPacket> ObjectErrorMap = new Dictionary<object, ErrorDataPacket>();
		
		//object is the component issue
		//MessageHead is the internal process it is failing at
		//MessageBody only needed if we need more information regarding this process

		public void AddError(object inObject, string MessageHead, string MessageBody)
		{
			// The packet is created on first use, so each call adds one head and one body and the
			// two lists stay index-aligned.
			if(!(ObjectErrorMap.ContainsKey(inObject)))
			{
				ObjectErrorMap[inObject] = new ErrorDataPacket();
			}

			ObjectErrorMap[inObject].MsgHeadStacks.Add(MessageHead);
			ObjectErrorMap[inObject].MsgBodyStacks.Add(MessageBody);
		}

		/// <summary>
		/// Appends the merging object's heads and bodies to inObject's lists; nothing happens
		/// unless both objects already have packets, and the merged packet stays in the map.
		/// </summary>
		public void AddError(object inObject, object mergingObject)
		{
			if(!(ObjectErrorMap.ContainsKey(inObject)))
			{
				return;
			}
			
			if(!(ObjectErrorMap.ContainsKey(mergingObject)))
			{
				return;
			}

			ObjectErrorMap[inObject].MsgHeadStacks.AddRange(ObjectErrorMap[mergingObject].MsgHeadStacks);
			ObjectErrorMap[inObject].MsgBodyStacks.AddRange(ObjectErrorMap[mergingObject].MsgBodyStacks);
		}

		public void SetErrorPayload(object inObject, byte Payload)
		{
			if(!(ObjectErrorMap.ContainsKey(inObject)))
			{
				ObjectErrorMap[inObject] = new ErrorDataPacket();
			}

			ObjectErrorMap[inObject].ErrorPayload = Payload;
		}

		public string FinalizeErrorOut(object inObject, bool clearObj = true)
		{
			if(!(ObjectErrorMap.ContainsKey(inObject)))
			{
				// An object with no recorded errors yields an empty string.
				return "";
			}

			ErrorDataPacket outError = ObjectErrorMap[inObject];
			string outJSON = EntryHandler.Singleton.SerializeJSON(outError);
			
			// With clearObj false the packet stays in the map with empty lists but keeps its
			// ErrorPayload byte.
			if(clearObj)
				ObjectErrorMap.Remove(inObject);
			else
			{
				ObjectErrorMap[inObject].MsgHeadStacks.Clear();
				ObjectErrorMap[inObject].MsgBodyStacks.Clear();
			}

			return outJSON;
		}
	}
}
