/*
 * Runs SpringCommManager clients against a GameServer on loopback, which is started in the
 * constructor and stopped in Dispose. Each test connects, opens a session and logs in with a game
 * account, then sends requests. The helpers pump the client until a callback has recorded its
 * answer. The tests cover logging in again with a token, a wrong token and an unknown request, and
 * reconnecting once the server comes back.
 */
using System;
using System.Threading;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using Stubs;
using Xunit;

namespace Tests.SpringComms
{
	// 008's client against the stand-in game server on loopback, through SpringCommManager as the game joins it
	public class GameServerSessionTests : IDisposable
	{
		/// <summary>
		/// The server is built with port 0, and the port actually in use is read from Server.Port.
		/// The third test replaces this field, so Dispose stops the newer server.
		/// </summary>
		GameServer Server = new GameServer(0);

		public GameServerSessionTests() { Server.Start(); }

		public void Dispose() { Server.Stop(); }

		class NoSuchRequest : DataPacket { }

		/// <summary>
		/// The fields are volatile so that the polling loop in Until sees values set by the
		/// callbacks, whichever thread runs them.
		/// </summary>
		class Events : SpringTCPSocketInterface
		{
			public volatile LoginResponse LoggedIn;
			public volatile ErrorDataPacket LoginError;
			public volatile bool Dropped;
			public void Disconnected() { Dropped = true; }
			public void Connected() { }
			public void FailedConnection() { }
			public void LoginSucceded(LoginResponse inResponse) { LoggedIn = inResponse; }
			public void LoginFailed(ErrorDataPacket inEDP) { LoginError = inEDP; }
			public void SessionConnected() { }
			public void SessionDisconnected() { }
		}

		/// <summary>
		/// Between checks it calls PumpAndDump and sleeps 20 ms. The test fails with "timed out"
		/// only if done is still false after the deadline.
		/// </summary>
		static void Until(SpringCommManager client, Func<bool> done, int seconds = 20)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(seconds);
			while (!done())
			{
				Assert.True(DateTime.UtcNow < end, "timed out");
				client.PumpAndDump();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// The connection steps run in order: register the callbacks, Initialize, StartConnection
		/// (which must return true), StartSession, then wait for IsSessionConnected.
		/// </summary>
		SpringCommManager Connect(Events events)
		{
			var client = new SpringCommManager();
			client.AddClientSpringComTCPSocketInterface(events);
			client.Initialize();
			Assert.True(client.StartConnection("127.0.0.1", Server.Port));
			client.StartSession("");
			Until(client, () => client.IsSessionConnected);
			return client;
		}

		/// <summary>
		/// If the login fails, this returns null, because only LoginFailed fires. A caller reusing
		/// an Events object must clear LoggedIn first, or the wait ends at once on the earlier
		/// success.
		/// </summary>
		LoginResponse Login(SpringCommManager client, Events events, string token, string account)
		{
			client.LoginWithGameAccount(token, account, SocialType.CampaignClicker_UID);
			Until(client, () => events.LoggedIn != null || events.LoginError != null);
			return events.LoggedIn;
		}

		/// <summary>
		/// The request must return true, meaning it was sent. The answer may be either a response
		/// or an ErrorDataPacket.
		/// </summary>
		static object Answer(SpringCommManager client, Func<RequestProcessed, bool> request)
		{
			object answer = null;
			Assert.True(request(inObj => answer = inObj));
			Until(client, () => answer != null);
			return answer;
		}

		[Fact]
		public void NewAccountLogsInThenLogsInAgainWithItsTokenAndAsksItsPixID()
		{
			var events = new Events();
			SpringCommManager client = Connect(events);
			LoginResponse first = Login(client, events, "", "CAC|player1");
			// An empty token creates a new account, which is flagged NEW and given a token.
			Assert.True(first.NEW);
			Assert.False(string.IsNullOrEmpty(first.ATOK));
			Assert.True(client.ConnectedToServer);

			var pix = (GetPixIDResponse)Answer(client, done => client.GetPixID(first.ATOK, done));
			Assert.Equal(first.PIXID, pix.PIXID);
			Assert.Equal("CAC|player1", pix.SUBID);

			var againEvents = new Events();
			SpringCommManager again = Connect(againEvents);
			LoginResponse second = Login(again, againEvents, first.ATOK, "CAC|player1");
			Assert.False(second.NEW);
			Assert.Equal(first.ATOK, second.ATOK);
			Assert.Equal(first.PIXID, second.PIXID);
		}

		[Fact]
		public void RefusedTokenAndUnknownRequestComeBackAsErrors()
		{
			var events = new Events();
			SpringCommManager client = Connect(events);
			string token = Login(client, events, "", "CAC|player2").ATOK;
			var unknown = (ErrorDataPacket)Answer(client, done => client.DoRequest<DefaultResponse>(new NoSuchRequest(), done));
			Assert.Equal("UNKNOWN REQUEST", unknown.MsgHeadStacks[0]);

			// LoggedIn is cleared so that this wait ends on the login error.
			events.LoggedIn = null;
			Assert.Null(Login(client, events, token + "x", "CAC|player2"));
			Assert.Equal(LoginError.PIX_ACCES_TOKEN_WRONG, events.LoginError.MsgHeadStacks[0]);
			// After the token is refused the client is disconnected, so DoRequest returns false.
			Assert.False(client.ConnectedToServer);
			Assert.False(client.DoRequest<DefaultResponse>(new NoSuchRequest(), inObj => { }));
		}

		[Fact]
		public void ServerGoingAwayEndsTheRequestAndTheClientConnectsAgainWhenItIsBack()
		{
			var events = new Events();
			SpringCommManager client = Connect(events);
			string token = Login(client, events, "", "CAC|player3").ATOK;
			int port = Server.Port;

			Server.Stop();
			var lost = (ErrorDataPacket)Answer(client, done => client.GetPixID(token, done));
			// Any of these three error heads counts as the request failing.
			Assert.Contains(lost.MsgHeadStacks[0], new[] { CommsError.TIMEOUT, CommsError.NO_CONNECTION, "INTERNAL_REQUEST_FAILED" });
			Until(client, () => events.Dropped);
			Assert.False(client.ConnectedToServer);
			Assert.False(client.GetPixID(token, inObj => { }));
			// Nothing is listening on the port now, so the connection cannot start.
			Assert.False(client.StartConnection("127.0.0.1", port));

			Server = new GameServer(port);
			Server.Start();
			Assert.True(client.StartConnection("127.0.0.1", port));
			client.StartSession("");
			Until(client, () => client.IsSessionConnected);
			events.LoggedIn = null;
			Assert.Equal(token, Login(client, events, token, "CAC|player3").ATOK);
		}
	}
}
