/*
 * Client-side hub for talking to the server. The constructor registers this object with its
 * TCPSocketInterfaceManager so that connection, session and login events reach the explicit
 * interface methods at the bottom, which set the shared flags and token. Callers must construct
 * the object, call Initialize, then StartConnection, StartSession and one of the login methods.
 * Request methods queue work on CRM only when a token is held, login succeeded and the session is
 * connected. PumpAndDump must be called regularly from the main thread so queued responses and
 * server pushes are processed.
 */
using System;
using System.Security.Cryptography;
using Spring.Comms.Request;
using Spring.Comms.Core;
using Spring.Comms.Response;
using Spring.Comms.TCP;
using Spring.Comms.Utils;

using Spring.Comms.Interface;
using System.Collections.Generic;

using Spring.Comms.Core.PushProcessors;

namespace Spring.Comms
{
	/// <summary>
	/// The class implements the socket interface itself, so it receives the same events as any
	/// interface added through AddClientSpringComTCPSocketInterface.
	/// </summary>
	public class SpringCommManager : SpringTCPSocketInterface
	{
		public static string MSGIDEVENTSTART = "!";
		internal string mSessionID;
		internal string mSelvanexAToken;
		internal string mSelvanexID;
		
		internal int mNumberOfRunningRequest;
		internal int mPixBoxCheckTime = 2000;
		internal bool mSessionConnected;
		internal bool mLoginSucceded;
		internal bool mConnected;
		
		internal SocialType mLoginType = SocialType.None;

		internal Dictionary<SocialType, string> mSocialToID = new Dictionary<SocialType, string>();
		internal Dictionary<SocialType, string> mSocialToATOKEN = new Dictionary<SocialType, string>();


		/// <summary>
		/// GeneralUserHashKey is the passphrase the constructor turns into GeneralRijndaelHashKey,
		/// so changing it changes the derived key bytes.
		/// </summary>
		internal volatile string GeneralUserHashKey = "<user-hash-key>";
		internal volatile string GeneralCommunicationKey = "<communication-key>";
	
		internal volatile string UserCommunicationHashKey = "<user-hash-key>";
		internal volatile string UserCommunicationKey = "<communication-key>";

		//make some variables to only persist through sessions and server communciations
		internal volatile string CommunicationHashKey = "";
		internal volatile string USessMod = "";
		internal volatile string USessPubKey = "";


		internal TCPSocketInterfaceManager TCPSocketInterManager;
		
		internal PushProcessorManager PushProcessManager;
		
		internal RequestPumpManager PumpMgr;
		internal RequestManager CRM;

		internal RequestPumpManager PumpMGR()
		{
			return PumpMgr;
		}

		internal RijndaelManaged GeneralRijndael;
		/// <summary>
		/// Filled through the ref parameter of StringCipher.GetRijndaelManaged with 32 bytes
		/// derived by PBKDF2 over 4096 iterations.
		/// </summary>
		internal byte[] GeneralRijndaelHashKey;

		internal RijndaelManaged UserRijndael;
		internal byte[] UserRijndaelHashKey;

		public string GetUserSelvanexID()
		{
			return mSelvanexID;
		}

		public bool IsSessionConnected
		{
			get { return mSessionConnected; }
		}
		
		public bool ConnectedToServer
		{
			// This is the same three-part test that gates DoRequest and the other request helpers.
			get { return (mSelvanexAToken != "" && mLoginSucceded && mSessionConnected); }
		}

		public SpringCommManager ()
		{
			TCPSocketInterManager = new TCPSocketInterfaceManager();
			
			PushProcessManager = new PushProcessorManager();
			// Without this registration, the flag-setting event methods below would never be
			// called.
			TCPSocketInterManager.AddInterface(this);
			// Field initializers run before the constructor body, so GeneralUserHashKey already
			// holds its value here.
			GeneralRijndael = StringCipher.GetRijndaelManaged(GeneralUserHashKey, ref GeneralRijndaelHashKey);

			
		}
		
		// Initialize before first use
		public void Initialize()
		{
			//if initialized already
			if(CRM != null || PumpMgr != null)
			{
				// A second call is a no-op, so existing managers and anything they have queued are
				// kept.
				return;
			}
			
			CRM = new RequestManager(this);
			
			PumpMgr = new RequestPumpManager();
		}
		
		// Pump request/response thread with main thread
		public void PumpAndDump()
		{
			
			//if not initialized
			if(CRM == null || PumpMgr == null)
			{
				return;
			}
			
			
			
			// Responses to client requests are processed first, then server pushes, both on the
			// calling thread.
			PumpMgr.ProcessPump();
			
		
			//this is where we pump requests from the server (system requests) (server push) (coming down)
					
			PushProcessManager.ProcessPump();
			
		}
		
		// Tell Client Manager to start connection with server
		// Be sure to set your IP and port before this is called
		public bool StartConnection(string inIP, int inPort)
		{
			if(CRM == null || PumpMgr == null)
			{
				// Returns false until Initialize has created the managers.
				return false;
			}
			
			return CRM.StartConnection(inIP, inPort);
			
		}
		
		public bool ForceDisconnect()
		{
			if(CRM == null || PumpMgr == null)
			{
				return false;
			}
			
			
			
			CRM.ForceDisconnect();

			
			// True only means the disconnect was requested, not that the socket has closed.
			return true;
		}
		
		// Add an interface to interact with the SpringCommManager Interface
		public void AddClientSpringComTCPSocketInterface(SpringTCPSocketInterface inInterface)
		{
			TCPSocketInterManager.AddInterface(inInterface);
		}




		/// <summary>
		/// Resends a Session request with the current mSessionID instead of generating a new one.
		/// CRM is not checked, so Initialize must have run first.
		/// </summary>
		public void ReconnectSession()
		{
			
			SessionResponseHandler _handler = new SessionResponseHandler (this);
			
			
			Session sessionRequest = new Session ();
			
			
			
			_handler.SCOMMKEY = mSessionID;
			
			sessionRequest.SCOMMKEY = mSessionID;
			
	
			
			CRM.SendRequest<SessionResponse> (sessionRequest, _handler);
			
		}
		public void StartSession (string inSessionID="")
		{
			SessionResponseHandler _handler = new SessionResponseHandler (this);

			Session sessionRequest = new Session () { SCOMMKEY = mSessionID };

			// StartSession() gets a freshly generated ID, while StartSession("abc") reuses "abc".
			// The key set in the initializer above is overwritten before sending.
			if (inSessionID=="")
				mSessionID = sessionRequest.GenerateSessionUID ();
			else 
				mSessionID = inSessionID;


			_handler.SCOMMKEY = mSessionID;
			
			sessionRequest.SCOMMKEY = mSessionID;
			
			CRM.SendRequest<SessionResponse> (sessionRequest, _handler);
			
		}
		
		// Login after first connection
		public void Login()
		{
			// Does nothing until the SessionConnected event has set the flag.
			if (!mSessionConnected)
			{
				return;
			}
			
			string tRegion = Spring.Comms.Core.Region.RegionHelper.GetRegionString();
			LoginResponseHandler _handler = new LoginResponseHandler (this);
			Login _login = new Login ();
			
			
			// Empty IDs are sent, and the token is stored later by LoginSucceded from the
			// response's ATOK.
			_login.PIXID = "";
			_login.ATokenID = "";
			_login.SubAcc = true;
			_login.REG = tRegion;

			CRM.SendRequest<LoginResponse> (_login, _handler);
			
			return;
			
		}
		
		public void LoginWithGameAccount(string inGAToken, string inGameAccID, SocialType inType)
		{
			if (!mSessionConnected)
			{
				return;
			}
			
			string tRegion = Spring.Comms.Core.Region.RegionHelper.GetRegionString();
			LoginResponseHandler _handler = new LoginResponseHandler (this);
			Login _login = new Login ();
			
			_login.ATokenID = inGAToken;
			_login.SubAcc = true;
			_login.SubAccID = inGameAccID;
			_login.REG = tRegion;
			_login.PIXID = "";
			
			_login.SType = inType;
			
			
			CRM.SendRequest<LoginResponse> (_login, _handler);

			// The token is stored as soon as the request is queued, before any reply. LoginFailed
			// clears it again.
			mSelvanexAToken = inGAToken;
			return;
			
		} 
		
		public bool LoginWithSubAccount(string inAToken, SocialType inType, RequestProcessed inRequestProcessed, string inSelvanexID= "", string inSubAccID="")
		{
			if (!mSessionConnected)
			{
				return false;
			}

			string tRegion = Spring.Comms.Core.Region.RegionHelper.GetRegionString();
			Sub_Login _login = new Sub_Login ();
			_login.PIXID = inSelvanexID;
			_login.ATokenID = inAToken;
			_login.SubAcc = true;
			_login.SubAccID = inSubAccID;
			_login.REG = tRegion;
			_login.SType = inType;


			// The reply goes to the caller's callback rather than to a LoginResponseHandler.
			CRM.SendRequest<Sub_LoginResponse>(_login, inRequestProcessed);

			mSelvanexAToken = inAToken;
			// True means the request was queued, not that the login succeeded.
			return true;
		}
	
		public bool DoRequest<Res>(DataPacket inReq, RequestProcessed inRequestProcessed, bool inPump=true)
		{
			// Rejects the request until a token is held, login has succeeded and the session is
			// connected.
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected)
			{
				return false;
			}
			
			CRM.SendRequest<Res>(inReq, inRequestProcessed, inPump);
			return true;
		}


		public bool DoGoogleIAPValidation (IAP_GoogleCheck inGCheck, RequestProcessed inRequestProcessed)
		{
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected)
			{
				return false;
			}

			CRM.SendRequest<IAP_GoogleCheckResponse>(inGCheck, inRequestProcessed);
			return true;
		}

		public bool DoIOSIAPValidation (IAP_IOSCheck inIOSCheck, RequestProcessed inRequestProcessed)
		{
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected)
			{
				return false;
			}
			
			CRM.SendRequest<IAP_IOSCheckResponse>(inIOSCheck, inRequestProcessed);
			return true;
		}

		public bool GetGameRegionVersion(string inGameCode, string inRegionVersion, RequestProcessed inRequestProcessed) 
		{
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected)
			{
				return false;
			}
			
			Get_GameRegionVersion _req = new Get_GameRegionVersion();
			_req.GC = inGameCode;
			_req.RC = inRegionVersion;

			CRM.SendRequest<Get_GameRegionVersionResponse>(_req, inRequestProcessed);
			return true;
		}
		

		public bool GetPixID(string inToken, RequestProcessed inRequestProcessed)
		{
			if (mSelvanexAToken == "" || !mLoginSucceded || !mSessionConnected)
			{
				return false;
			}
			
			GetPixID _req = new GetPixID();
			// The PID is the stored ID that GetUserSelvanexID returns.
			_req.PID = mSelvanexID;
			_req.ATokenID = inToken;

			CRM.SendRequest<GetPixIDResponse>(_req, inRequestProcessed);
			return true;
		}
		
		
		// Events from TCP_SocketClientChannel, found in SpringTCPSocketInterface, @see SpringTCPSocketInterface
		void SpringTCPSocketInterface.SessionConnected()
		{
			mSessionConnected = true;
		}
		
		void SpringTCPSocketInterface.SessionDisconnected()
		{
			// Blocks the calling thread for one second, then queues a new session with a freshly
			// generated ID. Only after that is the flag cleared.
			System.Threading.Thread.Sleep(1000);
			
			StartSession("");
			
			mSessionConnected = false;
		}
		
		void SpringTCPSocketInterface.LoginSucceded(LoginResponse inResponse)
		{
			mLoginSucceded = true;
			// With the session connected, storing the response token makes ConnectedToServer true.
			mSelvanexAToken = inResponse.ATOK;
		
		}
		
		void SpringTCPSocketInterface.LoginFailed(ErrorDataPacket inEDP)
		{
			// Only this handler resets mLoginType.
			mLoginType = SocialType.None;

			mSelvanexAToken = "";
			mLoginSucceded = false;
		}
		
		void SpringTCPSocketInterface.Connected()
		{
			mConnected = true;
		}
		
		void SpringTCPSocketInterface.FailedConnection()
		{
			// Clearing every flag and the token makes all gated requests return false until
			// connection, session and login are repeated.
			mConnected = false;
			
			mSessionConnected = false;
			
			mLoginSucceded = false;

			mSelvanexAToken = "";
		}
		
		// Will be called after a session has been connected and logged in
		void SpringTCPSocketInterface.Disconnected()
		{
			mConnected = false;
			
			mSessionConnected = false;
			
			mLoginSucceded = false;

			mSelvanexAToken = "";
		}
	}
}
