// Stand-in for the game's own server (not part of this project, can't be had): listens on 127.0.0.1 and
// speaks 008 SpringComms' TCP protocol. Frames: int32 length | int32 packet id | body | "@!"; bodies are
// enciphered with the TCP key; the inner request/answer with the general key (Session,
// SessionFinalizeRequest, errors) or the session key the client sends in SessionFinalizeRequest (CSPK).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
	public partial class GameServer
	{
		static readonly byte[] TcpKey = ServerCipher.Key("TCP_HASH_KEY_PLACEHOLDER");
		static readonly byte[] GeneralKey = ServerCipher.Key("<user-hash-key>");

		readonly TcpListener Listener;
		readonly RSA Rsa = RSA.Create(2048);
		readonly List<TcpClient> Clients = new List<TcpClient>();

		// a refusal, sent to the client as an ErrorDataPacket
		class Refused : Exception
		{
			public readonly string Head;
			public Refused(string head, string body) : base(body) { Head = head; }
		}

		class Connection
		{
			public byte[] SessionKey;
		}

		public GameServer(int port) { Listener = new TcpListener(IPAddress.Loopback, port); }

		public int Port { get { return ((IPEndPoint)Listener.LocalEndpoint).Port; } }

		public void Start()
		{
			Listener.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						TcpClient client = Listener.AcceptTcpClient();
						lock (Clients) Clients.Add(client);
						new Thread(() => Serve(client)) { IsBackground = true }.Start();
					}
				}
				catch (Exception) { } // the listener was stopped
			}) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			Listener.Stop();
			lock (Clients)
			{
				foreach (TcpClient client in Clients) client.Close();
				Clients.Clear();
			}
		}

		void Serve(TcpClient client)
		{
			var connection = new Connection();
			try
			{
				NetworkStream stream = client.GetStream();
				var head = new byte[8];
				while (true)
				{
					stream.ReadExactly(head);
					var body = new byte[BitConverter.ToInt32(head, 0)];
					stream.ReadExactly(body);
					stream.ReadExactly(new byte[2]); // "@!"
					JObject envelope = JObject.Parse(ServerCipher.Decrypt(TcpKey, body));
					string res = Answer(connection, (string)envelope["EReq"], Convert.FromBase64String((string)envelope["EData"]));
					stream.Write(Frame(BitConverter.ToInt32(head, 4), res));
				}
			}
			catch (Exception) { } // the client went away
			finally { client.Close(); }
		}

		string Answer(Connection connection, string request, byte[] data)
		{
			byte[] key = request == "Session" || request == "SessionFinalizeRequest" ? GeneralKey : connection.SessionKey;
			try
			{
				if (key == null)
					throw new Refused("NO SESSION", request);
				JObject fields = JObject.Parse(ServerCipher.Decrypt(key, data));
				object answer = request == "SessionFinalizeRequest" ? FinalizeSession(connection, fields) : Handle(request, fields);
				return Convert.ToBase64String(ServerCipher.Encrypt(key, JsonConvert.SerializeObject(answer)));
			}
			catch (Exception e)
			{
				Refused refused = e as Refused ?? new Refused("REQUEST FAILED", e.Message);
				Console.WriteLine("GameServer: " + request + " refused: " + refused.Head);
				string error = JsonConvert.SerializeObject(new { MsgHeadStacks = new[] { refused.Head }, MsgBodyStacks = new[] { refused.Message }, ErrorPayload = 1 });
				return Convert.ToBase64String(ServerCipher.Encrypt(GeneralKey, error));
			}
		}

		// Session hands out the RSA public key; SessionFinalizeRequest carries the client's key under it
		object SessionKeyOffer()
		{
			RSAParameters key = Rsa.ExportParameters(false);
			return new { SEX = Convert.ToBase64String(key.Exponent), SMO = Convert.ToBase64String(key.Modulus) };
		}

		object FinalizeSession(Connection connection, JObject fields)
		{
			byte[] cspk = Rsa.Decrypt(Convert.FromBase64String((string)fields["CSPK"]), RSAEncryptionPadding.OaepSHA1);
			connection.SessionKey = ServerCipher.Key(Encoding.UTF8.GetString(cspk));
			return new { SUCCED = true };
		}

		// the client looks for "@!" only inside each 1024-byte read: keep it off a read's first byte and
		// off its edge (Base64 decoding skips the padding spaces)
		static byte[] Frame(int packetID, string res)
		{
			string body = Convert.ToBase64String(ServerCipher.Encrypt(TcpKey, JsonConvert.SerializeObject(new { Res = res })));
			while ((8 + body.Length) % 1024 == 0 || (8 + body.Length) % 1024 == 1023)
				body += " ";
			var frame = new List<byte>(BitConverter.GetBytes(body.Length));
			frame.AddRange(BitConverter.GetBytes(packetID));
			frame.AddRange(Encoding.ASCII.GetBytes(body + "@!"));
			return frame.ToArray();
		}
	}
}
