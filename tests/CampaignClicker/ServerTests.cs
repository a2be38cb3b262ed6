/*
 * Runs the game's server paths against a local game server. One LoggedInGame fixture starts the
 * server, points the game at it through environment variables, starts the game and waits for it to
 * log in. Every test in ServerTests then shares that logged-in player and server. Replies come
 * back only when Until pumps the comm manager, so each request is followed by an Until on a flag
 * or a callback's value. The tests read and change the shared player, so votes and saves carry
 * from one test to the next.
 */
using System;
using System.IO;
using System.Threading;
using CampaignClicker;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.PlayerDir;
using CampaignClicker.Server;
using Spring.Comms;
using Spring.Comms.Request;
using Xunit;
using Tests.GalvoVioTests;

namespace Tests.CampaignClickerTests
{
	// the stand-in game server on loopback, and the game started as Game1.Initialize starts it: AdminCommManager logs the player in
	public class LoggedInGame : IDisposable
	{
		/// <summary>
		/// Built with port 0; the port handed to the game is read from Server.Port after Start.
		/// </summary>
		public Stubs.GameServer Server = new Stubs.GameServer(0);
		internal CampaignClicker.Player Player;

		public LoggedInGame()
		{
			Server.Start();
			// The variables are set before StartGame, so they are in place when the game starts
			// and logs in.
			Environment.SetEnvironmentVariable("CAMPAIGNCLICKER_SERVER_HOST", "127.0.0.1");
			Environment.SetEnvironmentVariable("CAMPAIGNCLICKER_SERVER_PORT", Server.Port.ToString());
			Player = ServerTests.StartGame();
			AdminCommManager.Singleton.Init(Player);
			// The token is the literal string "null" until the login reply has been pumped in.
			// Until fails the fixture after 20 seconds if the token never changes.
			ServerTests.Until(() => Player.signindata.GetAccessToken(SocialType.CampaignClicker_UID, out bool has) != "null");
		}

		/// <summary>
		/// Only the server is stopped; the environment variables and the player stay as they are.
		/// </summary>
		public void Dispose() { Server.Stop(); }
	}

	/// <summary>
	/// The "Engine" collection runs its tests one at a time, because the engine keeps its state in
	/// statics.
	/// </summary>
	[Collection("Engine")]
	public class ServerTests : IClassFixture<LoggedInGame>
	{
		readonly LoggedInGame Game;
		public ServerTests(LoggedInGame game) { Game = game; }

		internal static CampaignClicker.Player StartGame()
		{
			Engine.SetUp();
			CampaignClicker.Player[] players = null;
			GameVariables.InitializeGameVariables(ref players);
			AssetContainer.LoadAssetsDuringSplash(null, players[0], null, null);
			return players[0];
		}

		// pumps the replies to the game's thread as Game1.Update does
		internal static void Until(Func<bool> done)
		{
			// done is checked before the deadline, so a condition that is already true returns at
			// once without pumping.
			DateTime end = DateTime.UtcNow.AddSeconds(20);
			while (!done())
			{
				Assert.True(DateTime.UtcNow < end, "timed out");
				// Request callbacks run here, on the test's thread, so a value set by a callback
				// changes only between pumps.
				AdminCommManager.SpringCommManager.PumpAndDump();
				Thread.Sleep(20);
			}
		}

		static int[] Tallies(ServerRequestManager requests)
		{
			requests.GetGlobalScores();
			Until(() => LiveStats.JustGotGlobalScores);
			Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, LiveStats.LeaderBoardError);
			int[] tally = new int[2];
			foreach (ScoreHolder s in LiveStats.Globalscores)
				tally[(int)s.faction] = s.score;
			return tally;
		}

		[Fact]
		public void TheGameLogsInWithItsOwnAccount()
		{
			string token = Game.Player.signindata.GetAccessToken(SocialType.CampaignClicker_UID, out bool has);
			GetPixIDResponse pix = null;
			// The server answers with the subscriber ID tied to the token, which must name the
			// player's own account.
			Assert.True(AdminCommManager.SpringCommManager.GetPixID(token, answer => pix = answer as GetPixIDResponse));
			Until(() => pix != null);
			Assert.Equal("CAC|" + Game.Player.signindata.CAC_UID, pix.SUBID);
		}

		[Fact]
		public void ALandslideSendsAVoteAndTheGlobalTallyRises()
		{
			var player = Game.Player;
			var requests = new ServerRequestManager();
			int[] before = Tallies(requests);

			player.SelectParty(Faction.Democrat_Clinton_Left);
			// The large click lets DoAscension record a vote to commit, which the next assert
			// checks.
			player.idlemathmanager.AddNewClick(323215000, false);
			player.DoAscension(false);
			Assert.True(player.stats.commits.HasToCommit);
			player.stats.commits.DoCo(requests, player); // as Player.UpdateGamePlayer does
			Until(() => !requests.IsBusy());

			int[] after = Tallies(requests);
			// Faction 0 gains exactly one vote and faction 1 is unchanged.
			Assert.Equal(before[0] + 1, after[0]);
			Assert.Equal(before[1], after[1]);
		}

		[Fact]
		public void AVoteWhoseScoreIDDoesNotRiseIsRefused()
		{
			var requests = new ServerRequestManager();
			// A UID of its own keeps this ScoreID from clashing with the votes the shared player
			// sends.
			string uid = Game.Player.signindata.CAC_UID + "-refused";
			ScoreSubmitResponse first = null, again = null;
			new DoSendScore(new SendScore { faction = 1, score = 1, ScoreID = 5, CSIC = uid }, r => first = r);
			Until(() => first != null);
			// Taken after the first vote, so only the second send could change the tally.
			int[] before = Tallies(requests);
			new DoSendScore(new SendScore { faction = 1, score = 1, ScoreID = 5, CSIC = uid }, r => again = r);
			Until(() => again != null);

			Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, first.errortype);
			Assert.Equal(ServerRequestErrorType.Lerderboard_PlayerCheated, again.errortype);
			Assert.Equal(before, Tallies(requests));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TheSaveInTheDataFolderKeepsTheLoginForTheNextStart(bool encrypted)
		{
			// The flag is static, so it is restored in finally for the other tests.
			bool was = FlagSettings.SaveIsEncrypted;
			FlagSettings.SaveIsEncrypted = encrypted;
			try
			{
				var player = Game.Player;
				string token = player.signindata.GetAccessToken(SocialType.CampaignClicker_UID, out bool has);
				player.SaveThisPlayer();
				string save = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA"), CampaignClicker.Player.FileNameForSave));
				// The token appears as plain text only when the save is not encrypted.
				Assert.Equal(!encrypted, save.Contains(token));

				// A second start reads the same data folder and must bring back the same UID and
				// token.
				var again = StartGame();
				Assert.Equal(player.signindata.CAC_UID, again.signindata.CAC_UID);
				Assert.Equal(token, again.signindata.GetAccessToken(SocialType.CampaignClicker_UID, out has));
			}
			finally { FlagSettings.SaveIsEncrypted = was; }
		}
	}
}
