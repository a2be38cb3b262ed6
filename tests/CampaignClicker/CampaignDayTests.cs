using System.Collections.Generic;
using CampaignClicker;
using CampaignClicker.CampaignFailed;
using CampaignClicker.GameWindow.UI.HowToPlay;
using CampaignClicker.GameWindow.UI.Specials;
using CampaignClicker.GameWindow.UI.TextPopUp.DayComplete;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.Objectives;
using CampaignClicker.PC_Adverts;
using CampaignClicker.PresidentialDebate;
using CampaignClicker.PresidentialDebate.Candidates;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using Tests.GalvoVioTests;

namespace Tests.CampaignClickerTests
{
	// Debates, the day's end, landslides and the new global vote, help and milestone pages, specials.
	[Collection("Engine")]
	public class CampaignDayTests
	{
		CampaignClicker.Player[] players;
		CampaignClicker.Player player;

		// as GameTests.StartGame, with a party chosen, a font to measure text with, the speech bubbles' frame and Game1's purchase overlay
		void Start(int votes)
		{
			Engine.SetUp();
			GameVariables.InitializeGameVariables(ref players);
			AssetContainer.LoadAssetsDuringSplash(null, players[0], null, null);
			// A single 6 by 8 glyph, with '?' as the default character, lets every text be
			// measured without a font file.
			AssetContainer.MainFont = AssetContainer.GillSana_Font = AssetContainer.OutlineFont = new SpriteFont(null, new List<Rectangle> { new Rectangle(0, 0, 6, 8) },
				new List<Rectangle> { new Rectangle(0, 0, 6, 8) }, new List<char> { '?' }, 8, 0, new List<Vector3> { new Vector3(0, 6, 0) }, '?');
			Game1.purchaseoverlay = new PurchaseOverlay();
			PixelCharacter.Speech.TextBoxWithAnchor.SetDefaultSpeechBubbleParams(CampaignClicker.GenericUI.SpeechBubbleP.GetVSpeechBubbleParams());
			PixelCharacter.Speech.TextBoxWithAnchor.SetSpriteFontToUse(AssetContainer.MainFont);
			player = players[0];
			player.SelectParty(Faction.Democrat_Clinton_Left);
			player.idlemathmanager.AddNewClick(votes, false);
			// Both states are set so that no change of state is pending at the start.
			Game1.gamestate = Game1.nextgamestate = GAMESTATE.mainGame;
		}

		ulong Votes()
		{
			ulong votes;
			player.idlemathmanager.GetBiggestNumber(out votes);
			return votes;
		}

		// the results pop-up at the day's end, tapped
		void DayEndsAndResultsAreTapped()
		{
			var results = new DayOverManager(player);
			// The tap is placed before the update so the results pop-up sees it in that same
			// update.
			Tap();
			results.UpdateDayOverManager(player, 0.1f);
			Game1.gamestate = GAMESTATE.Mr_MRsSetting; // the main game stays behind the fade (its update needs a window)
		}

		void Tap()
		{
			player.EmptyTouchInput(true);
			player.player.touchinput.MultiTouchTapArray[0] = new Vector2(500, 700);
		}

		// runs GameStateManager (with a tap each frame) until Game1 is told to go to the given state
		void RunUntilNext(GameStateManager states, GAMESTATE next)
		{
			// The cap of 400 frames (40 s of game time) makes a state that is never reached fail
			// the assert below instead of hanging.
			for (int i = 0; i < 400 && Game1.nextgamestate != next; i++)
			{
				float dt = 0.1f;
				Tap();
				states.UpdateGameStateManager(ref dt, players, null, null, null, null);
			}
			Assert.Equal((GAMESTATE)next, Game1.nextgamestate);
		}

		[Fact]
		public void ADebatePlaysItsLinesInTurnAndTheButtonEndsIt()
		{
			Start(0);
			Gameflags.ShowingDebate = true;
			// Index 1 goes with CurrentTextID_Debate2, the counter this test follows.
			Gameflags.DebateIndex = 1;
			var debate = new DebateWorldManager();
			int first = CandidateSpeechManager.CurrentTextID_Debate2;
			// Twenty updates of 0.1 s make two seconds, and exactly one line goes by.
			for (int i = 0; i < 20; i++)
			{
				debate.UpdateDebateWorldManager(0.1f);
			}
			Assert.Equal(first + 1, CandidateSpeechManager.CurrentTextID_Debate2);
			// the skip button ends each line at once; the lines of TC_Debate02.csv come round again
			for (int i = 0; i < 60; i++)
			{
				Gameflags.SkipDebateText = true;
				// The skip flag is set again before each of the 60 updates, so the counter wraps
				// round and only its range is checked.
				debate.UpdateDebateWorldManager(1.5f);
			}
			Assert.InRange(CandidateSpeechManager.CurrentTextID_Debate2, 0, 3);
			// The debate flag is static and would otherwise stay on for later tests.
			Gameflags.ShowingDebate = false;
		}

		[Fact]
		public void ALostDayGoesToTheCampaignFailedScreenAndOnToANewCampaign()
		{
			Engine.SetUp();
			if (System.IO.Directory.Exists(System.Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA")))
				System.IO.Directory.Delete(System.Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA"), true); // no coins saved by another test's campaign
			Start(100);
			int index = 0, days = player.stats.GetDaysCompleted(true);
			// One flyer is bought before this run's coins are read.
			player.buildingstatuses.TryToBuyBuilding(CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC, ref index, player, 1, out _);
			int coins = player.stats.GetCoinsThisRun(player, out _);
			DayEndsAndResultsAreTapped();
			Assert.Equal(GAMESTATE.CampaignFailedSetUp, Game1.nextgamestate);

			// The run stops once MainGameSetUp is asked for, so the current state is still the
			// failed screen.
			RunUntilNext(new GameStateManager(), GAMESTATE.MainGameSetUp);
			Assert.Equal(GAMESTATE.CampaignFailed, Game1.gamestate);
			Assert.Equal(0ul, Votes());
			Assert.Equal(days + 1, player.stats.GetDaysCompleted(true));
			Assert.Equal(Faction.None, player.GetPartySelected());

			// the next campaign starts with 1000 votes for each coin ever collected, once its party is chosen
			player.SelectParty(Faction.Democrat_Clinton_Left);
			CampaignClicker.PlayerDir.LiveStats.CandidateSelectJustExited = true; // as the party choice sets it on closing
			player.livestats.UpdateLiveStats(player);
			CampaignClicker.PlayerDir.LiveStats.CandidateSelectJustExited = false; // it waits for the result pop-up to close: none for the next test
			Assert.True(coins > 0);
			// For example, 3 coins give 3000 votes.
			Assert.Equal((ulong)coins * 1000, Votes());
		}

		[Fact]
		public void ALandslideGoesThroughTheWhiteHouseToANewGlobalVoteThatIsCountedAndKept()
		{
			Start(323300000);
			CampaignClicker.PlayerDir.LiveStats.Globalscores = null;             // no global tallies left from a server test
			ulong point = player.candidateinfo.SpecialLocalScoreDemocrat;
			int landslides = player.stats.GetLS(true), coins = player.life.GetVC(true);
			DayEndsAndResultsAreTapped();
			Assert.Equal(GAMESTATE.WhiteHouseSetUp, Game1.nextgamestate);

			var states = new GameStateManager();
			RunUntilNext(states, GAMESTATE.NewVoteGotSetUp);
			RunUntilNext(states, GAMESTATE.MainGameSetUp);
			Assert.Equal(GAMESTATE.NewVoteGot, Game1.gamestate);
			Assert.Equal(point + 1, player.candidateinfo.SpecialLocalScoreDemocrat);
			Assert.Equal(landslides + 1, player.stats.GetLS(true));
			Assert.True(player.life.GetVC(true) > coins);

			// the next start loads the landslide and the vote coins
			var before = player;
			// Start reloads the players from the save, so the old player is kept to compare
			// against.
			Start(0);
			Assert.Equal(before.stats.GetLS(true), player.stats.GetLS(true));
			Assert.Equal(before.life.GetVC(true), player.life.GetVC(true));
		}

		// the day's result: under half the votes loses, from half wins, all of them is a landslide
		[Theory]
		[InlineData(161607498, (int)GAMESTATE.CampaignFailedSetUp, false)]
		[InlineData(161607500, (int)GAMESTATE.WhiteHouseSetUp, false)]
		[InlineData(323214999, (int)GAMESTATE.WhiteHouseSetUp, true)]
		public void TheDaysResultFollowsTheShareOfTheVotes(int votes, int next, bool landslide)
		{
			// The first two rows lie two votes apart, one on each side of 161607499.
			Start(votes);
			DayEndsAndResultsAreTapped();
			Assert.Equal((GAMESTATE)next, Game1.nextgamestate);
			Assert.Equal(landslide, new CampaignClicker.WhiteHouseAscencion.WhiteHouseTextManager(false, player).WasLandslaide);
		}

		[Fact]
		public void TheDayEndsAtMidnightAndThenAsksForTheResults()
		{
			Start(0);
			System.DateTime end = player.vtimer.GetEndOFNextDay();
			Assert.Equal(System.TimeSpan.Zero, end.TimeOfDay);
			// The end must lie after now and no later than midnight two UTC days ahead.
			Assert.True(end > System.DateTime.UtcNow && end <= System.DateTime.UtcNow.Date.AddDays(2));

			Gameflags.DayIsCompleteTryingToShowResults = false;
			// TimeOfEndOfNextDay is private and is set by name, so renaming the field in VoteTimer
			// breaks this test at run time.
			typeof(CampaignClicker.PlayerDir.VoteTimer).GetField("TimeOfEndOfNextDay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.SetValue(player.vtimer, System.DateTime.UtcNow.AddSeconds(-1));
			player.vtimer.UpdateTimeUntilEndOfDay();
			Assert.True(Gameflags.DayIsCompleteTryingToShowResults);
			// The flag is static and shared by the collection, so it is reset here.
			Gameflags.DayIsCompleteTryingToShowResults = false;
		}

		// the help pages (8) and the milestone maps (5) close with their back button or Back
		[Theory]
		[InlineData((int)PopUpType.HelpAndAbout)]
		[InlineData((int)PopUpType.MapScreen)]
		public void HelpAndMilestonePagesCloseOnBack(int pages)
		{
			Start(0);
			var help = new HowToPlayManager(player, (PopUpType)pages);
			player.EmptyTouchInput(true);
			// With no input, the first update keeps the pages open.
			Assert.False(help.UpdateHowToPlayManager(0.1f, player));
			player.inputmap.BackTapped = true;
			bool closed = false;
			for (int i = 0; i < 200 && !closed; i++)
			{
				closed = help.UpdateHowToPlayManager(0.1f, player);
			}
			Assert.True(closed);
		}

		[Fact]
		public void EachMilestoneMapHoldsTheObjectivesOfItsOwnType()
		{
			Start(0);
			int total = 0;
			// Objectives are stored grouped by type, and each group starts where the previous one
			// ended: counts of 3 and 2 would start at 0 and 3.
			for (int type = 0; type < ObjectiveData.ObjectivesByType_ObjectiveTargetType.Length; type++)
			{
				int first = ObjectiveData.ObjectivesByType_STARTING_INDEX_ObjectiveTargetType[type];
				int count = ObjectiveData.ObjectivesByType_ObjectiveTargetType[type];
				Assert.Equal(total, first);
				Assert.All(ObjectiveData.objectiveentries.GetRange(first, count), e => Assert.Equal(type, (int)e.Type));
				total += count;
			}
			Assert.Equal(ObjectiveData.objectiveentries.Count, total);
		}

		[Fact]
		public void ARunningSpecialShowsWithItsTimeLeftUntilItEnds()
		{
			Start(0);
			var icons = new SpecialsManager();
			player.specials_active.AddSpecial(SpecialType.TapMultiplier_X4, 60, player);
			icons.UpdateSpecialsManager(player, 0.1f);
			var texts = (List<string>)typeof(SpecialsManager).GetField("Texts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(icons);
			Assert.Single(texts);
			// After 0.1 s of a 60 s special, both 0:59 and 1:00 are accepted.
			Assert.Matches("TAPMULTIPLIER_X4 (0:59|1:00)", texts[0]);
		}

		[Fact]
		public void ATappedBalloonDropsAChestThatOffersABonus()
		{
			Start(0);
			var popup = typeof(CampaignClicker.GameWindow.TextPopUp.TextPopUpManager).GetField("StaticPopupdata", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			// The pop-up slot is emptied so the loop can tell when the chest puts its own pop-up
			// there.
			popup.SetValue(null, null);
			var balloon = new CampaignClicker.GameWindow.SpecialBalloons.Ballon();
			balloon.SpawnnewFlightPath();
			// the tap follows the balloon (its art is blank here) until its chest has opened
			for (int i = 0; i < 600 && popup.GetValue(null) == null; i++)
			{
				player.EmptyTouchInput(true);
				player.player.touchinput.ReleaseTapArray[0] = GalvoVio.RenderMath.TranslateWorldSpaceToScreenSpace(balloon.vLocation) - new Vector2(0, 25);
				balloon.UpdateBalloon(0.05f, player);
			}
			Assert.Equal(PopUpType.WatchAdvert, ((PopUpData)popup.GetValue(null)).popuptype);
		}

		// a drag of more than 100 turns one page, and the page settles there on release
		[Fact]
		public void DraggingTheHelpPagesTurnsToTheNextPage()
		{
			Start(0);
			var help = new HowToPlayManager(player, PopUpType.HelpAndAbout);
			// Ten frames at -30 make a drag of -300, past the 100 needed, and the other 100 frames
			// let the page settle.
			for (int i = 0; i < 110; i++)
			{
				player.EmptyTouchInput(true);
				player.player.touchinput.DragActive = i < 10;
				player.player.touchinput.DragVectorThisFrame = new Vector2(i < 10 ? -30 : 0, 0);
				help.UpdateHowToPlayManager(0.05f, player);
			}
			Assert.Equal(1, PageManager.CurrentPage);
		}

		// the specials that are mini-games (national debt, unemployment, education) start them on the stage, and they end when the special runs out
		[Theory]
		[InlineData((int)SpecialType.Explosion_Debt)]
		[InlineData((int)SpecialType.Destroy_Unemployment)]
		[InlineData((int)SpecialType.InvestInEducation)]
		public void ASpecialStartsItsMiniGameUntilItRunsOut(int special)
		{
			Start(0);
			var game = new CampaignClicker.AdvertGames.AdvertGameManager();
			// The flag is static and is cleared so that only this special can set it.
			CampaignClicker.AdvertGames.AdvertGameManager.AdvertGameIsActive = false;
			player.EmptyTouchInput(true);
			// The special lasts one second, and the 1.1 s sleep below outlasts it in real time
			// before the updates run.
			player.specials_active.AddSpecial((SpecialType)special, 1, player);
			game.UpdateAdvertGameManager(0.1f, player);
			Assert.True(CampaignClicker.AdvertGames.AdvertGameManager.AdvertGameIsActive);
			System.Threading.Thread.Sleep(1100);
			for (int i = 0; i < 300 && CampaignClicker.AdvertGames.AdvertGameManager.AdvertGameIsActive; i++)
			{
				player.EmptyTouchInput(true);
				player.specials_active.UpdateActiveSpecials(0.1f, player);
				game.UpdateAdvertGameManager(0.1f, player);
			}
			Assert.False(CampaignClicker.AdvertGames.AdvertGameManager.AdvertGameIsActive);
		}
	}
}
