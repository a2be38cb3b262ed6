/*
 * Maps account kinds to four-character ID tags and handles JSON packet plumbing. SocialTypes turns
 * a SocialType into a tag ending in a bar, adds such tags to IDs, detects a kind from an ID and
 * strips tags again. EntryHandler is a shared registry of packet types by name and forwards
 * serialization to the packet itself. DataPacket and DataPacketClient serialize themselves with
 * Json.NET and keep the last JSON text in EncodedData, which deserialization only stores.
 */
namespace Spring.Comms
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;

	using Newtonsoft.Json.Linq;

	using System.Net.Security;
	using Encrypt.CertExpire;

	public class SocialTypes
	{
		/// <summary>
		/// Every tag from GetPrependedSocial is three letters plus a bar, which StripPrepend relies
		/// on when it cuts this many characters.
		/// </summary>
		public static readonly int SOCIAL_PREPEND_LENGTH = 4;

		public static string GetPrependedSocial(SocialType socialtype)
		{
			string outPend = "";

			switch (socialtype)
			{
				case SocialType.Selvanex:
					outPend = "PIX|";
				break;
				
				case SocialType.Facebook:
					outPend = "FAC|";
				break;

				case SocialType.Vikings_UID:
					outPend = "LVK|";
				break;

				case SocialType.PhoneNumber:
					outPend = "PHO|";
				break;

				case SocialType.Google:
					outPend = "GOG|";
				break;

				case SocialType.IOS:
					outPend = "IOS|";
				break;
				
				case SocialType.FriendCode:
					outPend = "FCO|";
				break;

				case SocialType.CampaignClicker_UID:
					outPend = "CAC|";
				break;
			}


			return outPend;
		}

		public static SocialType GetSocialTypeFromID(string inUID)
		{
			SocialType outSoc = SocialType.None;

			// Order matters and the tag may sit anywhere in the ID: 'PHO|555' gives PhoneNumber,
			// 'abc|1' gives Game and 'abc' gives None, and an ID holding two tags takes the one
			// checked first; the ID must not be null.
			if(inUID.Contains("PIX|"))
			{
				outSoc = SocialType.Selvanex;
			}
			else if(inUID.Contains("FAC|"))
			{
				outSoc = SocialType.Facebook;
			}

			else if(inUID.Contains("LVK|"))
			{
				outSoc = SocialType.Vikings_UID;
			}

			else if(inUID.Contains("PHO|"))
			{
				outSoc = SocialType.PhoneNumber;
			}

			else if(inUID.Contains("GOG|"))
			{
				outSoc = SocialType.Google;
			}

			else if(inUID.Contains("IOS|"))
			{
				outSoc = SocialType.IOS;
			}

			else if(inUID.Contains("FCO|"))
			{
				outSoc = SocialType.FriendCode;
			}

			else if(inUID.Contains("CAC|"))
			{
				outSoc = SocialType.CampaignClicker_UID;
			}

			else if(inUID.Contains("|")) //this is treated as normal game UID
				outSoc = SocialType.Game;

			return outSoc;
		}

		public static string PrependReturn(SocialType outSocialType, string inID)
		{
			string outPrepend = GetPrependedSocial(outSocialType);
			
			string outVal = inID;
			
			// Null or empty IDs give an empty string rather than a bare tag.
			if(inID == "" || inID == null)
				return "";
			
			// The tag is added only when it is not already at position zero: 'ABC' becomes
			// 'PHO|ABC', while 'PHO|ABC' stays as is; with an empty tag IndexOf returns 0, so the
			// ID comes back unchanged.
			if(inID.IndexOf(outPrepend) != 0)
			{
				outVal = outPrepend + inID;
			}
			
			return outVal;
		}
		
		public static string StripPrepend(string inID)
		{
			if(inID == null)
				return "";
			
			string outVal = inID;
			// Any bar causes the first four characters to be removed, whatever they are, so
			// 'FCO|77' becomes '77'; an ID shorter than four characters that contains a bar makes
			// Remove throw.
			if(inID.Contains("|"))
			{
				outVal = outVal.Remove(0, SOCIAL_PREPEND_LENGTH);
			}

			return outVal;
		}

		public static string GetNonPrependedSocialUID(SocialType socialtype, string prependedSocialUID)
		{
			string outPrepend = GetPrependedSocial(socialtype);
			
			// Unlike StripPrepend, only this kind's tag is removed, and only at the start: 'LVK|9'
			// checked against PhoneNumber stays 'LVK|9'.
			if (prependedSocialUID.StartsWith(outPrepend))
			{
				return prependedSocialUID.Substring(outPrepend.Length);
			}
			return prependedSocialUID;
		}
	}

	public class EntryHandler
	{
		static EntryHandler EManager;
		public static EntryHandler Singleton
		{
			get
			{
				if (EManager == null)
				{
					EManager = new EntryHandler();
				}
				
				return EManager;
			}
		}

		/// <summary>
		/// Maps a name to its type; a type already present is ignored even under another name,
		/// while a new type under a taken name replaces the old one.
		/// </summary>
		Dictionary<string, System.Type> InstanceCreators = new Dictionary<string, System.Type>();

		private EntryHandler()
		{
		}

		public void AddRequestEntry<T>()
		{
			Type ObjType = typeof(T);
			
			if (InstanceCreators.ContainsValue(ObjType))
			{
				return;
			}
			
			// Obtain concrete type name
			string typeName = ObjType.Name;
			
			// Update hashtable with concrete type and concrete type name
			InstanceCreators[typeName] = ObjType;
		}

		public void AddRequestEntry<T>(string manulName)
		{
			Type ObjType = typeof(T);
			
			if (InstanceCreators.ContainsValue(ObjType))
			{
				return;
			}
			
			// Obtain concrete type name
			string typeName = manulName;
			
			// Update hashtable with concrete type and concrete type name
			InstanceCreators[typeName] = ObjType;
		}

		/// <summary>
		/// Uses the runtime type, so a derived packet is registered under the derived class's name.
		/// </summary>
		public void AddRequestEntry(DataPacket inObj)
		{
			Type ObjType = inObj.GetType();
			
			if (InstanceCreators.ContainsValue(ObjType))
			{
				return;
			}
			
			// Obtain concrete type name
			string typeName = ObjType.Name;
			
			// Update hashtable with concrete type and concrete type name
			InstanceCreators[typeName] = ObjType;
		}

		// serializes 'derived' class to a JSON string
		public string SerializeJSON(DataPacket inHandler)
		{
			return inHandler.SerializeJSON();
		}

		// convert from JSON string to 'derived' class
		public T DeserializeJSON<T>(string inJSON)
		{
			// T must be DataPacket or a derived type with a public parameterless constructor, or
			// CreateInstance or the cast throws; the base DeserializeJSON only stores the text, so
			// fields get filled only where a subclass overrides it.
			Type ObjType = typeof(T);
			
			
			DataPacket outHandler = (DataPacket)Activator.CreateInstance(ObjType);
			outHandler.DeserializeJSON(inJSON);
			
			return (T)(object)outHandler;
		}
	}


	// serializable data packet
	[Android.Runtime.PreserveAttribute(AllMembers = true)]
	public class DataPacket
	{
		[JsonIgnore]
		string encodedData = "";

		[JsonIgnore]
		internal string EncodedData
		{
			get{ return encodedData; }
			set{ encodedData = value; }
		}

		[JsonIgnore]
		string publicKey = "";
		[JsonIgnore]
		internal string PublicKey
		{
			get{ return publicKey; }
			set{ publicKey = value; }
		}
		
		public virtual string SerializeJSON()
		{
			// Serializes the public state of the runtime type and caches the text in EncodedData,
			// which DoFireRequest then encrypts.
			EncodedData = JsonConvert.SerializeObject( this );
			return EncodedData;
		}

		public virtual string DeepSerializeJSON()
		{	
			JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
			// Auto writes type names only where a value's runtime type differs from its declared
			// type, so derived members can be restored.
			jsonSettings.TypeNameHandling = TypeNameHandling.Auto;
			EncodedData = JsonConvert.SerializeObject( this, Formatting.None, jsonSettings );
			return EncodedData;
		}
		
		public virtual string DeserializeJSON(string json)
		{
			EncodedData = json;
			
			return "";
		}
	}

	// client data packet - excluding bits of info that are not needed to be transmitted over to client
	class DataPacketClient
	{
		[JsonIgnore]
		internal string EncodedData{ get; set; }
		public virtual string SerializeJSON()
		{
			EncodedData = JsonConvert.SerializeObject( this );
			return EncodedData;
		}
		
		public virtual string DeserializeJSON(string json)
		{
			EncodedData = json;			
			return "";
		}


		/// <summary>
		/// Wraps the cached JSON in a plain DataPacket, copying only EncodedData.
		/// </summary>
		public DataPacket GetHandler()
		{
			DataPacket outHandler = new DataPacket();
			outHandler.EncodedData = EncodedData;

			return outHandler;
		}
	}
}
