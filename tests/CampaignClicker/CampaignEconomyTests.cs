/*
 * Plays the CampaignClicker economy without a window: buying buildings and upgrades against the
 * vote count, the price curve, unlocking, idle and time-away income, the stage revealing pieces,
 * quotes and cameos, and swapping to the opposing campaign. Each test rebuilds the player through
 * Start, which sets up the engine, clears any save unless told to keep it, loads the game data and
 * picks a party. Helpers then call the same entry points the buttons and the update loop use.
 * Shared static flags and the data folder tie the tests to the Engine collection.
 */
using System;
using System.IO;
using System.Reflection;
using CampaignClicker;
using CampaignClicker.GameWindow.Characters.King;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.World.WorldData;
using CampaignClicker.IdleMath.LiveTimeManager;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.UIWindow.Tabs;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using Tests.GalvoVioTests;

namespace Tests.CampaignClickerTests
{
	// buildings, upgrades, idle and offline income, the stage, the opponent's campaign
	[Collection("Engine")]
	public class CampaignEconomyTests
	{
		/// <summary>
		/// Aliases for the two buildings the tests buy: Flyer, whose first copy costs 15 votes, and
		/// Billboard, whose first costs 75.
		/// </summary>
		const BuildingType Flyer = BuildingType.FlyerPrinting_CC, Billboard = BuildingType.BillboardAdvertising_CC;

		// as GameTests.StartGame; fresh: with no save left by an earlier test
		static CampaignClicker.Player Start(bool fresh = true)
		{
			Engine.SetUp();
			// Deleting the data folder removes any save an earlier test wrote. When fresh is false
			// the folder is kept, so this start loads that save.
			if (fresh && Directory.Exists(Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA")))
				Directory.Delete(Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA"), true);
			CampaignClicker.Player[] players = null;
			GameVariables.InitializeGameVariables(ref players);
			AssetContainer.LoadAssetsDuringSplash(null, players[0], null, null);
			// Only a fresh player picks a party; a reloaded one keeps the party stored in its
			// save.
			if (fresh) players[0].SelectParty(Faction.Democrat_Clinton_Left);
			return players[0];
		}

		/// <summary>
		/// The current vote count, read as the idle math manager's biggest number.
		/// </summary>
		static ulong Votes(CampaignClicker.Player p) { ulong v; p.idlemathmanager.GetBiggestNumber(out v); return v; }

		static bool Buy(CampaignClicker.Player p, BuildingType type, int many, out bool red)
		{
			// The index is passed by reference and whatever comes back is discarded. The tests see
			// red set to true when a purchase is refused for being short of votes.
			int index = -1;
			return p.buildingstatuses.TryToBuyBuilding(type, ref index, p, many, out red);
		}

		static ulong Cost(CampaignClicker.Player p, BuildingType type, int many)
		{
			int index = -1;
			// The price reads the global buy-count flag, so this helper leaves
			// BuyThisManyBuildings at many until something resets it, as the curve test does
			// afterwards.
			Gameflags.BuyThisManyBuildings = many;
			return p.buildingstatuses.GetBuildingCost(type, ref index, p, true);
		}

		static int CursorValue(CampaignClicker.Player p) => p.cursor.GetValue();

		// the upgrade pop-up as the upgrades tab opens it, then its BUY button pressed (the confirm key is the button's own shortcut)
		static bool BuyUpgradeFromPopUp(CampaignClicker.Player p, BuildingType type, int index)
		{
			// The cursor's upgrades live in their own list; every other building's upgrades are
			// looked up by the number of its type.
			var set = type == BuildingType.Cursor ? UpgradeData.CursorUpgrades.upgrades[index] : UpgradeData.upgrades_arrayByBuilding[(int)type].upgrades[index];
			AssetContainer.MainFont = AssetContainer.GillSana_Font = new SpriteFont(null, new List<Rectangle> { new Rectangle(0, 0, 6, 8) }, new List<Rectangle> { new Rectangle(0, 0, 6, 8) },
				new List<char> { '?' }, 8, 0, new List<Vector3> { new Vector3(0, 6, 0) }, '?');  // buttons measure their titles: one glyph is enough
			var popup = new PopUpData();
			popup.SetUpPoUpForUpgrade(set, p, type, index, 0);
			var buttons = new PopUpButtons(popup, p, new PopUpFrame(popup.popuptype, popup.popupsize), popup.popuptype, popup.popupbuttontype);
			bool close = false, ascend = false, cancel = false;
			// Touch input is emptied so that only the confirm key set next acts on the buttons.
			p.EmptyTouchInput(true);
			p.inputmap.ConfirmButtonPressed = true;
			buttons.UpdatePopUpButtons(p, Vector2.Zero, popup, ref close, ref ascend, ref cancel);
			// The close flag is what the tests read as the result: true after an upgrade is
			// bought, and false when the purchase is refused.
			return close;
		}

		/// <summary>
		/// The player's live time manager is a private field, so it is read by reflection to let
		/// tests move the time of the last poll.
		/// </summary>
		static LiveTimeManager LiveTime(CampaignClicker.Player p) =>
			(LiveTimeManager)typeof(CampaignClicker.Player).GetField("livetimemanager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);

		[Fact]
		public void BuyingBuildingsSpendsVotesAndRaisesIncome()
		{
			var p = Start();
			// 15 votes is exactly the price of the first flyer, so buying it leaves 0.
			p.idlemathmanager.AddNewClick(15, false);
			bool red;
			Assert.True(Buy(p, Flyer, 1, out red));
			Assert.Equal(0UL, Votes(p));
			// Each flyer adds 0.1 votes a second: one gives 0.1, and the eleven below give 1.1.
			Assert.Equal("0.1", p.buildingstatuses.GetCoinsPerSecondAsString());

			Assert.False(Buy(p, Flyer, 1, out red));            // 17 votes short: refused, the button flashes red
			Assert.True(red);

			// Adding exactly the price of ten flyers lets that purchase go through and spend every
			// vote, so the fifty-flyer purchase after it is refused.
			p.idlemathmanager.AddNewClick((int)Cost(p, Flyer, 10), false);
			Assert.True(Buy(p, Flyer, 10, out red));
			Assert.Equal(11, p.buildingstatuses.GetNumberBuilt(Flyer));
			Assert.Equal("1.1", p.buildingstatuses.GetCoinsPerSecondAsString());
			Assert.False(Buy(p, Flyer, 50, out red));

			var info = new PopUpData();
			info.SetUpBuildingInfo(Flyer, p);
			// The building's info pop-up opens its body with the eleven flyers bought so far.
			Assert.StartsWith("TOTAL PURCHASED: 11", info.TextBody_Words);
		}

		[Fact]
		public void ABuildingGivesItsFactionPointsEachOfItsOwnKind()
		{
			var p = Start();
			p.factionpoints.PlayerPurchasedBuilding(BuildingType.Furnace_Tower_Alchemist, 2);   // Industrialization 1 in BuildingData.csv
			p.factionpoints.PlayerPurchasedBuilding(BuildingType.WatchTower_Warlord, 1);         // Environment 1
			Assert.Equal(2, p.factionpoints.factionpointpack.GetPoints(CampaignClicker.UIWindow.Buildings.BuildingData.FactionPointType.Industry));
			Assert.Equal(1, p.factionpoints.factionpointpack.GetPoints(CampaignClicker.UIWindow.Buildings.BuildingData.FactionPointType.Environmentalism));
		}

		[Fact]
		public void BuildingPricesRiseOnTheCurveAndManyCostTheSumOfOnes()
		{
			var p = Start();
			ulong one = Cost(p, Flyer, 1);
			Assert.Equal(15UL, one);
			ulong ten = 0, fifty = 0;
			// The first flyer costs 15. The loop then checks that each step of the curve costs
			// more than the one before, and it sums the first 10 and the first 50 steps.
			for (int i = 0; i < 50; i++)
			{
				ulong next = p.idlemathmanager.curvecontainer.GetCost(i, 115, 15);
				if (i > 0) Assert.True(next > p.idlemathmanager.curvecontainer.GetCost(i - 1, 115, 15));
				if (i < 10) ten += next;
				fifty += next;
			}
			// Buying many at once costs exactly the sum of the single steps, counted from none
			// built.
			Assert.Equal(ten, Cost(p, Flyer, 10));
			Assert.Equal(fifty, Cost(p, Flyer, 50));
			Assert.Equal(75UL, Cost(p, Billboard, 1));
			Assert.Equal(ulong.MaxValue, p.idlemathmanager.curvecontainer.GetCost(20, 200, 1UL << 50)); // past 64 bits the price stays at the top
			Gameflags.BuyThisManyBuildings = 1;

			// CanThisBeAfforded compares against the current votes. With none, 15 is out of reach;
			// with exactly 15, 15 is affordable and 16 is not.
			Assert.False(p.idlemathmanager.CanThisBeAfforded(15));
			p.idlemathmanager.AddNewClick(15, false);
			Assert.True(p.idlemathmanager.CanThisBeAfforded(15));
			Assert.False(p.idlemathmanager.CanThisBeAfforded(16));
		}

		[Fact]
		public void EachBuildingUnlocksWithThePreviousOneAndTheLockedPopUpSaysWhich()
		{
			var p = Start();
			// With no flyer yet, the billboard's status may be missing from the list or locked;
			// the null-conditional counts a missing entry as locked.
			Assert.False(p.buildingstatuses.currentbuildingstatuses_NotARRAY.Find(s => s.buildingtype == Billboard)?.ButtonIsUnlocked ?? false);
			p.idlemathmanager.AddNewClick(15, false);
			bool red;
			Buy(p, Flyer, 1, out red);
			// After one flyer the billboard's entry is expected to exist and be unlocked, so it is
			// read here without the null check.
			Assert.True(p.buildingstatuses.currentbuildingstatuses_NotARRAY.Find(s => s.buildingtype == Billboard).ButtonIsUnlocked);

			int index = -1;
			var locked = new PopUpData();
			locked.SetUpPoUpForLockedBuilding(Billboard, ref index, p);
			Assert.EndsWith(" x1.", locked.TextBody_Words);                      // what must be built, and how many
		}

		[Fact]
		public void TwoBuildingsOpenUpgradesAndABoughtUpgradeRaisesTapsAndMultiplier()
		{
			var p = Start();
			// The upgrades tab is switched off first, so the loop can show that it stays off until
			// the second flyer has been bought and reported.
			Gameflags.SetTabButton(TABTYPE.Upgrades, false);
			p.idlemathmanager.AddNewClick(1000, false);
			bool red;
			for (int i = 0; i < 2; i++)
			{
				Assert.False(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Upgrades));
				Buy(p, Flyer, 1, out red);
				// Each purchase is also reported to CutSceneManager, and after the second one the
				// upgrades tab is expected to be enabled.
				CampaignClicker.GameWindow.Characters.CutSceneCharacters.CutSceneManager.PurchasedBuilding(Flyer, p);
			}
			Assert.True(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Upgrades));

			ulong votes = Votes(p);
			Assert.True(BuyUpgradeFromPopUp(p, BuildingType.Cursor, 0));
			// The first cursor upgrade raises the value of a tap from 1 to 2 and costs votes.
			Assert.Equal(2, CursorValue(p));
			Assert.True(Votes(p) < votes);

			int index = -1;
			// GetMultiplier is read with a fresh -1 index both before and after, so the flyer's
			// first upgrade must raise it.
			float before = p.buildingstatuses.GetMultiplier(Flyer, ref index);
			Assert.True(BuyUpgradeFromPopUp(p, Flyer, 0));
			index = -1;
			Assert.True(p.buildingstatuses.GetMultiplier(Flyer, ref index) > before);
		}

		[Fact]
		public void UpgradesAreRefusedWhenShortAndStayBoughtAfterARestart()
		{
			var p = Start();
			Assert.False(BuyUpgradeFromPopUp(p, BuildingType.Cursor, 0));     // no votes: the BUY button is red and only closes
			Assert.Equal(1, CursorValue(p));

			p.idlemathmanager.AddNewClick(100000, false);
			for (int i = 0; i < 3; i++) Assert.True(BuyUpgradeFromPopUp(p, BuildingType.Cursor, i));
			Assert.Equal(4, CursorValue(p));                                   // each cursor upgrade adds one vote a tap
			p.upgradestatus.CursorUpgradesPurchased.upgradesInThisContainer[0].UpgradeIndexFromStaticArray = 999; // as saved when the list was longer
			p.SaveThisPlayer();

			// Starting without clearing the folder loads the save just written. The tap value and
			// all three bought cursor upgrades are expected to survive, even with one entry's
			// index set out of range before saving.
			var again = Start(false);
			Assert.Equal(4, CursorValue(again));
			Assert.Equal(3, again.upgradestatus.CursorUpgradesPurchased.upgradesInThisContainer.Count);
		}

		/// <summary>
		/// One Game shared by the tests that need it, created on first use and kept for the rest of
		/// the run.
		/// </summary>
		static Microsoft.Xna.Framework.Game window;

		[Fact]
		public void IdleIncomeEverySecondAndWelcomeBackAfterARestart()
		{
			var p = Start();
			p.idlemathmanager.AddNewClick(2000, false);
			bool red;
			Buy(p, Flyer, 10, out red);
			Assert.True(Buy(p, Billboard, 1, out red));                           // 1.3 votes a second
			p.SaveThisPlayer();

			// The restart keeps the buildings from the save, so the reloaded player is the one
			// that earns idle income.
			var again = Start(false);
			window = window ?? new Microsoft.Xna.Framework.Game();                 // the player reads the touch panel of the game's window
			ulong votes = Votes(again);
			LiveTime(again).TimeLastPolled = DateTime.UtcNow.AddSeconds(-1.5);      // a second went by: one second of income
			CampaignClicker.PlayerDir.LiveStats.WantToGetPoll = false;              // no scoreboard poll: that goes to the server
			again.UpdateGamePlayer(0.016f, Game1.datetimemanager, new CampaignClicker.Server.ServerRequestManager(), null);
			// One update is enough to pay the second that passed, and an absence that short shows
			// no welcome-back pop-up.
			Assert.True(Votes(again) > votes);
			Assert.Null(again.livestats.popuptoshowafterbeingaway);

			LiveTime(again).TimeLastPolled = DateTime.UtcNow.AddMinutes(-5);        // away five minutes
			votes = Votes(again);
			CampaignClicker.PlayerDir.LiveStats.WantToGetPoll = false;              // no scoreboard poll: that goes to the server
			again.UpdateGamePlayer(0.016f, Game1.datetimemanager, new CampaignClicker.Server.ServerRequestManager(), null);
			Assert.True(again.livestats.ShowPopUpFromBeingAway);
			Assert.Equal("WELCOME BACK!", again.livestats.popuptoshowafterbeingaway.Heading);
			// Five minutes is 300 seconds at 1.3 votes a second, so at least 300 more votes are
			// expected along with the pop-up.
			Assert.True(Votes(again) >= votes + 300);
		}

		[Fact]
		public void TimeAwayPaysEachSecondUntilTheDayEnds()
		{
			var p = Start();
			var time = LiveTime(p);
			DateTime now = DateTime.UtcNow, away;
			time.TimeLastPolled = now.AddHours(-1).AddMinutes(-2).AddSeconds(-3);
			// An absence of 1 h 2 min 3 s is 3723 seconds; at 2 votes a second that is 7446, and
			// the range allows one more second to pass while the test runs. The day ends a day
			// from now, after the whole time away.
			Assert.InRange(time.DoCoinCalculationForBeingAway(2, Game1.datetimemanager, true, now.AddDays(1), out away), 2UL * 3723, 2UL * 3724);
			Assert.True(time.TimeLastPolled >= now);                              // polled up to now: not paid twice

			time.TimeLastPolled = now.AddMinutes(-10);
			// Here the day ended six minutes ago, so only the four minutes from the last poll, ten
			// minutes ago, up to that end are paid: 240 seconds times 2 is 480.
			Assert.Equal(2UL * 240, time.DoCoinCalculationForBeingAway(2, Game1.datetimemanager, true, now.AddMinutes(-6), out away));
		}

		[Fact]
		public void TheStageGrowsWithBuildingsAndTheCandidateSpeaksQuotes()
		{
			var p = Start();
			// Counts the stage pieces of the first environment whose reveal check passes for the
			// base castle, over every depth set the collection has an entry for.
			Func<int> revealed = () =>
			{
				int n = 0;
				// Enum values below zero or past the end of the collection are skipped.
				foreach (DepthSet d in Enum.GetValues(typeof(DepthSet)))
					if ((int)d >= 0 && (int)d < WorldElementsData.elementsByEnvironment[0].DepthSetCollection.Length)
						for (int i = 0; i < WorldElementsData.elementsByEnvironment[0].DepthSetCollection[(int)d].elementobjects.Count; i++)
							if (WorldElementsData.CheckThisPieceForReveal(JobType_Class.BaseCastle, d, i, p)) n++;
				return n;
			};
			int before = revealed();
			p.idlemathmanager.AddNewClick(100, false);
			bool red;
			Buy(p, Flyer, 1, out red);
			Assert.True(revealed() > before);
			Assert.Equal(Flyer, p.buildingstatuses.GetGuyToSpawn());                // citizens come from what was built

			// Both flags are cleared before the controller is made, because this test needs the
			// candidate to speak.
			Gameflags.BlockPresidentialQuotes = Gameflags.IsSwitchingFaction = false;
			var talk = new KingDialogueController(p);
			string said = "";
			bool hide = false;
			// The controller returns an empty string until a line is spoken, and up to 200 updates
			// are allowed for the first line.
			for (int i = 0; i < 200 && said == ""; i++) said = talk.UpdateKingDialogueController(16f, ref hide, p);
			Assert.NotEqual("", said);
			// Wrapping the line in commas checks that it appears in Quotes.csv as a whole field,
			// not just as part of one.
			Assert.Contains("," + said + ",", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Content", "CSV", "Data", "Quotes.csv")));
		}

		[Fact]
		public void DecorationStandsAtItsPositionNotItsMirrorCell()
		{
			Start();
			string path = Path.Combine(AppContext.BaseDirectory, "Content", "CSV", "Data", "Deco.csv");
			// The shipped lines are kept as they are, so the file can be written back afterwards.
			string[] shipped = File.ReadAllLines(path), lines = (string[])shipped.Clone();
			lines[1] = lines[1].Replace(",0 0,", ",40 12,");                     // BackBrickWall: Position "40 12"
			// The finally block writes the shipped file back and reloads it, so later tests see
			// the original decorations even when an assertion fails.
			try
			{
				File.WriteAllLines(path, lines);
				// Reloading reads the changed file into the static world data.
				WorldElementsData.LoadWorldElementsData();
				var wall = WorldElementsData.elementsByEnvironment[0].DepthSetCollection[(int)DepthSet.BackWall].elementobjects[0].unlock_draw_info[0];
				Assert.Equal(new Vector2(40, 12), wall.Location);
				Assert.False(wall.IsMirrorred);
			}
			finally { File.WriteAllLines(path, shipped); WorldElementsData.LoadWorldElementsData(); }
		}

		[Fact]
		public void AfterAHundredQuotesAFamousGuestCanComeOn()
		{
			var p = Start();
			Gameflags.BlockPresidentialQuotes = Gameflags.IsSwitchingFaction = Gameflags.BlockCameos = false;
			// ForceSpawn starts at -1, with no guest chosen; a value of 0 or more afterwards shows
			// that one was picked.
			CampaignClicker.GameWindow.Characters.Cameos.CameoManager.ForceSpawn = -1;
			var talk = new KingDialogueController(p);
			// A fixed seed makes the run of quotes, and so the moment a guest comes on, the same
			// on every run.
			Game1.Rnd = new Random(3);
			bool hide = false;
			for (int i = 0; i < 2000 && !KingDialogueController.WaitingForSpecialCharacterDialogue; i++)
			{
				// The quote count starts at zero, and it is expected back at zero once the guest
				// is chosen.
				if (i == 0) Assert.Equal(0, p.stats.QuotesSinceSpecialGuy);
				talk.UpdateKingDialogueController(30f, ref hide, p);
			}
			Assert.True(KingDialogueController.WaitingForSpecialCharacterDialogue);
			Assert.True(CampaignClicker.GameWindow.Characters.Cameos.CameoManager.ForceSpawn >= 0);
			Assert.Equal(0, p.stats.QuotesSinceSpecialGuy);
			// The waiting flag is static, so it is cleared for the tests that follow.
			KingDialogueController.WaitingForSpecialCharacterDialogue = false;
		}

		[Fact]
		public void TheAudienceHecklesWithTheirLinesFromQuotes()
		{
			var p = Start();
			Game1.Rnd = new Random(7);
			string heckle = null;
			for (int i = 0; i < 500 && heckle == null; i++)
			{
				bool audience = true;
				// GetTweet sets audience by reference to say whether the line came from the
				// audience, and the loop stops at the first such line.
				string line = p.tweetcontainer.GetTweet(p, ref audience);
				if (audience) heckle = line;
			}
			Assert.Contains(heckle, new[] { "Four more years!", "Go Hillary!" });
		}

		[Fact]
		public void TheSwapButtonShowsTheOpponentsCampaignAndBack()
		{
			var p = Start();
			Gameflags.SwapFactionButtonIsActive = true;
			Gameflags.BlockSwitchCandidates = false;
			// The button is built for the player's own party, and its positions are laid out
			// before the first tap.
			var swap = new SwapFactionButton(Faction.Democrat_Clinton_Left);
			swap.SetPositionsOnRotate(1f);
			foreach (Faction expected in new[] { Faction.Republican_Trump_Right, Faction.Democrat_Clinton_Left })
			{
				// Each pass taps the button's location with fresh input until a switch begins, for
				// at most 200 updates.
				for (int i = 0; i < 200 && !Gameflags.IsSwitchingFaction; i++)
				{
					p.EmptyTouchInput(true);
					p.player.touchinput.MultiTouchTapArray[0] = swap.vLocation;
					swap.UpdateSwapFactionButton(0.05f, p, false);
				}
				for (int i = 0; i < 400 && Gameflags.IsSwitchingFaction; i++)
				{
					Gameflags.UpdateGameFlags(p);                                         // as Game1.Update: the player's flags, then the screen fade
					Game1.screenfade.UpdateScreenFade(0.05f);
					// When the fade to black finishes, the fade back is started so the switch can
					// complete.
					if (Game1.screenfade.FadeToBlackComplete) Game1.screenfade.BeginFade(false);
				}
				Assert.False(Gameflags.IsSwitchingFaction);
				// The first pass ends on the opposing party's campaign, and the second ends back
				// on the player's own.
				Assert.Equal(expected, Gameflags.GetCurrentlyOnScreenFaction());
			}
		}
	}
}
