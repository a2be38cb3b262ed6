/*
 * Sends request packets to the server and delivers typed replies or error packets to callers.
 * RequestManager starts each send on a new task, where a fresh RequestObjectHandler picks keys by
 * request class name, serializes and encrypts the packet, and sends it over TCP for a DataPacket
 * or as an HTTP form post for a DataPacketClient. The reply's Res field is decrypted and parsed
 * into T, while the internal catch methods update session keys held on SpringCommManager. Results,
 * and on failure ErrorDataPacket instances, go to a RequestProcessed callback, directly or through
 * the pump, or else to a ClientResponseHandler.
 */
namespace Spring.Comms
{
	using System;
	
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using Encrypt.CertExpire;
	using Newtonsoft.Json;
	using Spring.Comms;
	using Spring.Comms.Errors;
	using Spring.Comms.Request;
	using Spring.Comms.TCP;
	using Spring.Comms.Utils;
	using System.IO;
	using System.Text;
	using System.Net;
	using System.Net.Sockets;
	using System.Net.Security;
	using System.Net.NetworkInformation;
	using System.Security.Cryptography;
	

	/// <summary>
	/// Owns one TCPManager for its lifetime, shared by every request it starts.
	/// </summary>
	internal class RequestManager
	{
		SpringCommManager SpringCommManager;
		TCPManager tcpManager;

		public RequestManager(SpringCommManager inSpringCommManager)
		{
			SpringCommManager = inSpringCommManager;
			tcpManager = new TCPManager(SpringCommManager);
		}

		public bool StartConnection(string inIP, int inPort)
		{
			return tcpManager.StartConnection(inIP, inPort);
		}

		public void ForceDisconnect()
		{
			tcpManager.ForceDisconnect();
		}

		/// <summary>
		/// Returns at once; the request runs on a thread-pool task, so the caller learns the
		/// outcome only through the handler or callback.
		/// </summary>
		public void SendRequest<T>(DataPacketClient inReq, ClientResponseHandler<T> inHandler, bool inPump = true)
		{
			System.Threading.Tasks.Task ts = new System.Threading.Tasks.Task( () => 
			{
				RequestObjectHandler requestHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				requestHandler.FireRequest<T>(inReq, inHandler, true);
			});

			ts.Start();
		}

		public void SendRequest<T>(DataPacketClient inReq, RequestProcessed funcToCall, bool inPump = true)
		{
			System.Threading.Tasks.Task ts = new System.Threading.Tasks.Task( () => 
			{
				RequestObjectHandler requestHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				requestHandler.FireRequest<T>(inReq, funcToCall, true);
			});

			ts.Start();
		}





		/// <summary>
		/// Same pattern for DataPacket requests, which take the TCP path in DoFireRequest.
		/// </summary>
		public void SendRequest<T>(DataPacket inReq, ClientResponseHandler<T> inHandler, bool inPump = true)
		{
			System.Threading.Tasks.Task ts = new System.Threading.Tasks.Task( () => 
			{
				RequestObjectHandler requestHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				requestHandler.FireRequest<T>(inReq, inHandler, true);
			});
			
			ts.Start();
		}
		
		public void SendRequest<T>(DataPacket inReq, RequestProcessed funcToCall, bool inPump = true)
		{
			System.Threading.Tasks.Task ts = new System.Threading.Tasks.Task( () => 
			{
				RequestObjectHandler requestHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				requestHandler.FireRequest<T>(inReq, funcToCall, true);
			});
			
			ts.Start();
		}


	}

	/// <summary>
	/// These are static, so changing one affects every later request from any handler.
	/// </summary>
	internal class RequestObjectHandler
	{
		public static string Server = "http://game-server.example/";
		public static string RequestType = "game";
		public static string Version = "v1";

		
		SpringCommManager SpringCommManager;
		TCPManager TcpManager;

		public RequestObjectHandler(SpringCommManager inSpringCommManager, TCPManager inManager, bool inPump = true)
		{
			SpringCommManager = inSpringCommManager;
			this.TcpManager = inManager;
		}
		
		/// <summary>
		/// Each FireRequest overload fills exactly one of the callback or handler slots and leaves
		/// the other null.
		/// </summary>
		public void FireRequest<T>(DataPacketClient inReq, ClientResponseHandler<T> inHandler, bool inPump = true)
		{
			DoFireRequest<T>(inReq, null, inHandler, inPump);
		}

		public void FireRequest<T>(DataPacketClient inReq, RequestProcessed funcToCall, bool inPump = true)
		{
			DoFireRequest<T>(inReq, funcToCall, null, inPump);
		}

		public void FireRequest<T>(DataPacket inReq, ClientResponseHandler<T> inHandler, bool inPump = true)
		{
			DoFireRequest<T>(inReq, null, inHandler, inPump);
		}
		
		public void FireRequest<T>(DataPacket inReq, RequestProcessed funcToCall,  bool inPump = true)
		{
			DoFireRequest<T>(inReq, funcToCall, null, inPump);
		}

		/// <summary>
		/// Handles the TCP path; the request's class name both chooses the key material and is sent
		/// as the request kind, so renaming a request class changes both.
		/// </summary>
		void DoFireRequest<T>(DataPacket inReq, RequestProcessed funcToCall = null, ClientResponseHandler<T> inHandler = null, bool inPump = true)
		{
			string encodedResponse = "";
			string encodedBytes = "";

			RijndaelManaged useRijndael = null;
			try
			{			
				byte[] useUserHash;

				string reqType = inReq.GetType().Name;

				//this means we are currently in session, otherwise use the general key
				if(reqType == "SessionFinalizeRequest")
				{
					// At session finalization CSPK becomes the communication hash key, a user
					// Rijndael is derived from it and shared with the push process manager, and
					// the request is encrypted with USessMod and USessPubKey stored from the
					// earlier Session reply; the request itself still travels under the general
					// keys.
					Spring.Comms.Request.SessionFinalizeRequest reqMain = (Spring.Comms.Request.SessionFinalizeRequest)inReq;
					SpringCommManager.CommunicationHashKey = reqMain.CSPK;
					SpringCommManager.UserRijndael = StringCipher.GetRijndaelManaged(SpringCommManager.CommunicationHashKey, ref SpringCommManager.UserRijndaelHashKey);

					SpringCommManager.PushProcessManager.HashRijndaelKey = SpringCommManager.UserRijndaelHashKey;
					SpringCommManager.PushProcessManager.HashRijndael = SpringCommManager.UserRijndael;
					reqMain.Encrypt(SpringCommManager.USessMod, SpringCommManager.USessPubKey);

					SpringCommManager.UserCommunicationHashKey = SpringCommManager.GeneralUserHashKey;
					useRijndael = SpringCommManager.GeneralRijndael;
					useUserHash = SpringCommManager.GeneralRijndaelHashKey;
				}
				else if(reqType == "Session")
				{
					// A Session request sets, from its SCOMMKEY, the communication key sent with
					// every later request, and is itself encrypted with the general keys.
					Spring.Comms.Request.Session reqMain = (Spring.Comms.Request.Session)inReq;
					SpringCommManager.UserCommunicationHashKey = SpringCommManager.GeneralUserHashKey;
					SpringCommManager.UserCommunicationKey = reqMain.SCOMMKEY;
					useRijndael = SpringCommManager.GeneralRijndael;
					useUserHash = SpringCommManager.GeneralRijndaelHashKey;
				}
				else
				{
					// All other requests use the user Rijndael and hash key, which in this code
					// only a SessionFinalizeRequest sets.
					useRijndael = SpringCommManager.UserRijndael;
					useUserHash = SpringCommManager.UserRijndaelHashKey;
				}

				
				// Serializing caches the JSON in inReq.EncodedData, which is what gets encrypted
				// next, so the return value is not needed.
				EntryHandler.Singleton.SerializeJSON(inReq);
				// useUserHash is passed by ref, so Encrypt may replace the local copy; that same
				// variable is then used to decrypt the reply.
				encodedBytes = StringCipher.Encrypt(inReq.EncodedData, useRijndael, ref useUserHash);

				string Connection = Server + RequestType;

				TCPRequest tcpReq = TcpManager.GetRequest();
				encodedResponse = tcpReq.SendRequestSync(Version, reqType, encodedBytes, SpringCommManager.UserCommunicationKey);

				
				// The reply is a DefaultResponse whose Res holds the encrypted payload, decrypted
				// with the same Rijndael and hash used for the request.
				DefaultResponse GetResponse = JsonConvert.DeserializeObject<DefaultResponse>(encodedResponse);
				encodedResponse = GetResponse.Res;

				string decodedString = StringCipher.Decrypt(encodedResponse, useRijndael, ref useUserHash);
				
				// Every NUL character is removed so the text parses as JSON.
				decodedString = decodedString.Replace("\0", string.Empty);

				//we are still in the errordatapacket form
				if(ErrorDataPacket.IsErrorDataPacket(decodedString))
				{
					// A decrypted error packet is turned into an exception so the general catch
					// below rebuilds it from encodedResponse with the general keys and reports a
					// failure.
					throw new Exception();
				}
				
				// Any Json.NET error while parsing raises an exception, sending the request down
				// the failure path instead of returning a partly filled object.
				T getObj = JsonConvert.DeserializeObject<T>( decodedString
							, new JsonSerializerSettings
				{
					Error = delegate(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs args)
					{
						throw new Exception();
					}
				}
				);

				//internal catch to change the communication key
				HandlePostInternalCatches(reqType, decodedString);

				// Runs after HandlePostInternalCatches, so keys change only when the reply parsed.
				// A non-null result goes to the callback, queued on the pump unless inPump is
				// false; otherwise the handler receives it, null included. A null result reaches
				// the callback in the block below, so on success the callback gets exactly one
				// call.
				if (funcToCall != null && getObj != null)
				{
					if(!inPump)
						funcToCall (getObj);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, getObj);
				}
				else if(inHandler != null)
				{
					inHandler.HandleResponse(getObj);
				}

				if(getObj == null && funcToCall != null)
				{
					if(!inPump)
						funcToCall(getObj);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, getObj);
				}
            }
			catch(ErrorDataPacketException ex)
			{
				
				// ErrorDataPacketException carries a ready packet in EDP, delivered through the
				// same callback or handler routing.
				if(funcToCall != null)
				{
					if(!inPump)
						funcToCall (ex.EDP);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, ex.EDP);
				}
				else if(inHandler != null)
				{
					inHandler.HandleFailedResponse(ex.EDP);
				}
			}
            catch (Exception ex)
            {
				
				// encodedResponse holds the whole reply text if the failure came before Res was
				// extracted, and the Res value afterwards; the code tries to decrypt it with the
				// general keys and parse an ErrorDataPacket, swallowing any failure.
				ErrorDataPacket edp = null;
                if(encodedResponse != "")
                {
					string decString = "";
					try
					{
						decString = StringCipher.Decrypt(encodedResponse, SpringCommManager.GeneralRijndael, ref SpringCommManager.GeneralRijndaelHashKey);
						decString = decString.Replace("\0", string.Empty);
					}
					catch
					{
						decString = "";
					}
					
                    try
                    {
						edp = JsonConvert.DeserializeObject<ErrorDataPacket>(decString);
                    }
                    catch
                    {
                        edp = null;
                    }
                }
				
				// When nothing could be recovered, a packet with head INTERNAL_REQUEST_FAILED, the
				// exception message as body and payload 0 is reported.
				if(edp == null)
				{
					edp = new ErrorDataPacket();
					edp.MsgHeadStacks.Add("INTERNAL_REQUEST_FAILED");
					edp.MsgBodyStacks.Add(ex.Message);
					edp.ErrorPayload = 0x00;
				}
				
				if(funcToCall != null)
				{
					if(!inPump)
						funcToCall (edp);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, edp);
				}
				else if(inHandler != null)
				{
					inHandler.HandleFailedResponse(edp);
				}
            }
		}




		/// <summary>
		/// Handles the HTTP path: a form POST whose data is encrypted with the user communication
		/// hash key given as a string, instead of a Rijndael object.
		/// </summary>
		void DoFireRequest<T>(DataPacketClient inReq, RequestProcessed funcToCall = null, ClientResponseHandler<T> inHandler = null, bool inPump = true)
		{
			HttpWebResponse hwResponse = null;
			StreamReader sr = null;
			string encodedResponse = "";

			string decodedString = "";
			string encodedBytes = "";
			try
			{
				
				string reqType = inReq.GetType().Name;
				
				inReq.SerializeJSON();
				
				string encrypted = StringCipher.Encrypt(inReq.EncodedData, SpringCommManager.UserCommunicationHashKey);


				// Swaps / for . and + for @ so these characters pass unchanged in the form body,
				// for example 'ab/c+d' is sent as 'ab.c@d'; the reply gets the reverse swap.
				encrypted = encrypted.Replace("/", ".");
				encrypted = encrypted.Replace("+", "@");
                encodedBytes = encrypted;

				string Connection = RequestObjectHandler.Server + RequestType;
				
				
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Connection);
				
				// 10000 milliseconds, that is ten seconds, applied to getting the request stream
				// and the response.
				request.Timeout = 10000;
				request.Proxy = null;

                request.Credentials = CredentialCache.DefaultCredentials;
                request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				
				
				// Create POST data and convert it to a byte array.
				StringBuilder postData = new StringBuilder();
				
				
				
				postData.Append("V=" + RequestObjectHandler.Version + "&");
				postData.Append("PK=" + SpringCommManager.UserCommunicationKey + "&");
				postData.Append("EReq=" + reqType + "&");
				postData.Append("EData=" + encodedBytes);
				
				
				byte[] byteArray = Encoding.ASCII.GetBytes(postData.ToString());
				
				// Set the ContentLength property of the WebRequest.
				request.ContentLength = byteArray.Length;
				
				// Get the request stream.
				Stream dataStream = request.GetRequestStream();
				
				// Write the data to the request stream.
				dataStream.Write(byteArray, 0, byteArray.Length);
				
				// Close the Stream object.
				dataStream.Close();
				
				// Get the response.
				hwResponse = (HttpWebResponse)request.GetResponse();
				
				// Get the stream containing content returned by the server.
				Stream dataStreamResp = hwResponse.GetResponseStream();
				
				// Open the stream using a StreamReader for easy access.
				sr = new StreamReader(dataStreamResp);
				
				// Read the content.
				encodedResponse = sr.ReadToEnd();
				
				DefaultResponse GetResponse = JsonConvert.DeserializeObject<DefaultResponse>(encodedResponse);
				// Reverses the sending swap; a reply without Res makes Replace throw, which lands
				// in the failure path.
				GetResponse.Res = GetResponse.Res.Replace(".", "/");
				GetResponse.Res = GetResponse.Res.Replace("@", "+");

				encodedResponse = GetResponse.Res;
				

				// Must run before decrypting: a Login reply is read with the communication hash
				// key, not the earlier user one.
				HandlePreInternalCatches(reqType);

				decodedString = StringCipher.Decrypt(encodedResponse, SpringCommManager.UserCommunicationHashKey);
				T getObj = JsonConvert.DeserializeObject<T>( decodedString
				                                            , new JsonSerializerSettings
				                                            {
					Error = delegate(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs args)
					{
						throw new Exception();
					}
				}
				);

				HandlePostInternalCatches(reqType, decodedString);
				
				
				// Cleanup the streams and the response.
				hwResponse.Close();
				sr.Close();
				if(funcToCall != null && getObj != null)
				{
					if(!inPump)
						funcToCall (getObj);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, getObj);
				}
				else if(inHandler != null)
				{
					inHandler.HandleResponse(getObj);
				}
				
				if(getObj == null && funcToCall != null)
				{
					if(!inPump)
						funcToCall(getObj);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, getObj);
				}


				
			}
			catch(ErrorDataPacketException ex)
			{

				if(funcToCall != null)
				{
					if(!inPump)
						funcToCall (ex.EDP);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, ex.EDP);
				}
				else if(inHandler != null)
				{
					inHandler.HandleFailedResponse(ex.EDP);
				}
			}
			catch (Exception ex)
			{
				if(hwResponse != null)
					hwResponse.Close();

				if(sr != null)
					sr.Close();

				ErrorDataPacket edp = null;
				if(encodedResponse != "")
				{
					string decString = "";
					try
					{
						// Error replies on this path are decrypted with the general user hash key
						// and have their first four characters dropped before parsing, unlike on
						// the TCP path.
						decString = StringCipher.Decrypt(encodedResponse, SpringCommManager.GeneralUserHashKey);
						decString = decString.Remove(0, 4);
					}
					catch
					{
						decString = "";
					}
					try
					{
						edp = JsonConvert.DeserializeObject<ErrorDataPacket>(decString);
					}
					catch
					{
						edp = null;
					}
				}
				
				if(edp == null)
				{
					edp = new ErrorDataPacket();
					// The fallback head here is REQUEST_FAILED, and ErrorPayload stays at its
					// default 0.
					edp.MsgHeadStacks.Add("REQUEST_FAILED");
					edp.MsgBodyStacks.Add(ex.Message);
				}
				
				if(funcToCall != null)
				{
					if(!inPump)
						funcToCall (edp);
					else
						SpringCommManager.PumpMGR().AddEventToCall(funcToCall, edp);
				}
				else if(inHandler != null)
				{
					inHandler.HandleFailedResponse(edp);
				}
			}
		}




		/// <summary>
		/// Used only on the HTTP path, before decryption: after a Login request the user hash key
		/// becomes the communication hash key, for that reply and later requests.
		/// </summary>
		public void HandlePreInternalCatches(string typeString)
		{
			//ignore the login events from session, comes back to encoded using the master hash key
			if(typeString == "Login")
			{
				SpringCommManager.UserCommunicationHashKey = SpringCommManager.CommunicationHashKey;
			}
		}

		/// <summary>
		/// Handles the post internal catches.
		/// </summary>
		/// <param name="typeString">Type string.</param>
		/// <param name="decodedString">Decoded string.</param>
		public void HandlePostInternalCatches(string typeString, string decodedString)
		{
			// A Session reply carries SMO and SEX, kept on SpringCommManager for encrypting the
			// following SessionFinalizeRequest.
			if(typeString == "Session")
			{
				SessionResponse sResp = JsonConvert.DeserializeObject<SessionResponse>(decodedString);
				SpringCommManager.USessMod = sResp.SMO;
				SpringCommManager.USessPubKey = sResp.SEX;
			}

			// After finalization, later HTTP requests use the communication hash key set from
			// CSPK.
			if(typeString == "SessionFinalizeRequest")
			{
				
				SpringCommManager.UserCommunicationHashKey = SpringCommManager.CommunicationHashKey;
			}
		}
		
		
	}

	/// <summary>
	/// Base handler whose methods do nothing; subclasses override HandleResponse for results, null
	/// included, and HandleFailedResponse for error packets.
	/// </summary>
	public class ClientResponseHandler<T>
	{
		public virtual void HandleResponse(T inResponse)
		{
		}


		public virtual void HandleFailedResponse(ErrorDataPacket inFailedResponse)
		{
		}
	}
}
