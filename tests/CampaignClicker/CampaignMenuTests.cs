using CampaignClicker;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.SecretServiceGuy;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters.TapTheScreen;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.GameWindow.UI.Specials;
using CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.PC_Adverts;
using CampaignClicker.PlayerDir;
using CampaignClicker.UIWindow.Tabs;
using GalvoVio.Input;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Tests.GalvoVioTests;

namespace Tests.CampaignClickerTests
{
	// boost tokens, the candidate roster, options, first-play cut-scenes, the exit prompt
	[Collection("Engine")]
	public class CampaignMenuTests
	{
		// as GameTests: the player, the game's data and its save, without a window; fonts of one glyph for the text that is measured
		static CampaignClicker.Player StartGame(bool fresh = true)
		{
			// Engine.SetUp comes before everything else, since the steps below run against the
			// engine it prepares.
			Engine.SetUp();
			string saves = System.Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_DATA");
			// A fresh start deletes the save folder with everything in it. StartGame(false) keeps
			// the folder, so the next load reads what the test saved.
			if (fresh && System.IO.Directory.Exists(saves))
			{
				System.IO.Directory.Delete(saves, true);
			}
			// InitializeGameVariables creates the array through the ref.
			CampaignClicker.Player[] players = null;
			GameVariables.InitializeGameVariables(ref players);
			AssetContainer.LoadAssetsDuringSplash(null, players[0], null, null);
			AssetContainer.LoadAssetsDuringSplashSecond(null, players[0]);
			// The chained assignment gives all three fonts the same one-glyph font. Text can then
			// be measured without a texture, and with '?' as the default character every character
			// measures 6 pixels wide.
			AssetContainer.MainFont = AssetContainer.GillSana_Font = AssetContainer.OutlineFont = new SpriteFont(null, new List<Rectangle> { new Rectangle(0, 0, 6, 8) },
				new List<Rectangle> { new Rectangle(0, 0, 6, 8) }, new List<char> { '?' }, 8, 0, new List<Vector3> { new Vector3(0, 6, 0) }, '?');
			// Choose a party so code that depends on the candidate has a faction.
			players[0].SelectParty(Faction.Democrat_Clinton_Left);
			return players[0];
		}

		static void Tap(CampaignClicker.Player player, Vector2 at)
		{
			// Clear any earlier input, then press and release at the same point so the frame sees
			// one complete tap.
			player.EmptyTouchInput(true);
			player.player.touchinput.MultiTouchTapArray[0] = at;
			player.player.touchinput.ReleaseTapArray[0] = at;
		}

		static bool HasSpecial(CampaignClicker.Player player, SpecialType type)
		{
			return player.specials_active.activespecials.Exists(s => s.specialtype == type);
		}

		// 11: the boost icon opens the token screen, which spends a token; its pop-up's reward starts the double-buildings boost
		[Fact]
		public void TheBoostIconSpendsATokenAndStartsTheBoost()
		{
			var player = StartGame();
			Gameflags.UI_Boost_IsActive = true; // as a campaign that is not the first play starts
			Gameflags.BlockAdvertising = false;
			var icon = new BoostIcon(player);
			player.EmptyTouchInput(true);
			// 60 frames of 0.05 s give 3 s of slide-in, so the icon is at its final vLocation
			// before it is tapped.
			for (int i = 0; i < 60; i++)
			{
				icon.UpdateBoostIcon(0.05f, player, Vector2.Zero, true); // it slides in
			}
			// Read the count before the tap; after the token screen it must be one less.
			int tokens = player.stats.GetTokensQuick(out _);

			Tap(player, icon.vLocation);
			// This update only asks for the token screen. The token is spent later, while the
			// states below run.
			icon.UpdateBoostIcon(0.016f, player, Vector2.Zero, true);
			Assert.Equal(GAMESTATE.PCAdvertManagerSetUp, Game1.nextgamestate);

			// the running campaign, then the token screen and the fade back to it
			var states = new GameStateManager();
			var players = new[] { player };
			float dt = 0.016f;
			Game1.screenfade = new GalvoVio.ScreenFade(Game1.WHitePixelRect, false);
			Game1.purchaseoverlay = new PurchaseOverlay();
			Game1.costHolder = new CampaignClicker.Iap.IAP_RealMoneyCostHolder();
			player.inputmap.TabPressed = new bool[6]; // as each frame's input update leaves it
			Game1.gamestate = GAMESTATE.MainGameSetUp;
			// One MainGameSetUp frame builds the campaign. The campaign is read through the
			// private field so the test can check that the return does not rebuild it. Renaming
			// the field breaks GetField.
			states.UpdateGameStateManager(ref dt, players, null, null, null, null);
			var campaign = typeof(GameStateManager).GetField("Gamewindowmanager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			object running = campaign.GetValue(states);
			CampaignClicker.TitleScreen.TitleScreenManager.TitleSCreenIsActive = false; // the party was chosen
			Game1.gamestate = GAMESTATE.PCAdvertManagerSetUp;
			// At most 400 frames of 0.1 s (40 s of game time), stopping as soon as the game is
			// back in mainGame.
			for (int i = 0; i < 400 && Game1.gamestate != GAMESTATE.mainGame; i++)
			{
				dt = 0.1f;
				// Clear input every frame so the earlier tap never reaches the token screen.
				player.EmptyTouchInput(true);
				states.UpdateGameStateManager(ref dt, players, null, null, null, null);
			}
			Assert.Equal(tokens - 1, player.stats.GetTokensQuick(out _));
			Assert.Equal(GAMESTATE.mainGame, Game1.gamestate);
			Assert.Same(running, campaign.GetValue(states));
			Assert.False(CampaignClicker.TitleScreen.TitleScreenManager.TitleSCreenIsActive);
			Assert.Equal(PopUpType.Advert_ForSpecial_Complete, TextPopUpManager.GetPopUpType());

			player.advertisingcontroller.RewardForAd(player); // the pop-up's "get reward" button
			Assert.True(HasSpecial(player, SpecialType.BuildingsX2));
			TextPopUpManager.SetPopUpIsActive(false); // the button also closes the pop-up, which would block a later test's taps
		}

		// tokens: ten at the start, one a boost, none left says so (and a new campaign gives them back), the count is saved
		[Fact]
		public void BoostTokensRunOutAndAreSaved()
		{
			var player = StartGame();
			Assert.Equal(10, player.stats.GetTokensQuick(out bool endless));
			Assert.False(endless);
			for (int i = 0; i < 10; i++)
			{
				// Each of the ten starting tokens is accepted.
				Assert.True(player.stats.UseBoostToken());
			}
			// An eleventh use is refused, and the count stays at 0.
			Assert.False(player.stats.UseBoostToken());
			Assert.Equal("TOKENS: 0", player.stats.GetTokenString());

			// A refused use at zero just before saving; the load must still read 0.
			player.stats.UseBoostToken();
			player.SaveThisPlayer();
			Assert.Equal(0, StartGame(false).stats.GetTokensQuick(out _));
		}

		// 12: a candidate for vote coins: refused without the coins, bought with them, then selected; the unlock is saved
		[Fact]
		public void ACandidateIsUnlockedWithVoteCoinsThenSelected()
		{
			var player = StartGame();
			Candidate obama = Candidate.obama_Democrat;
			var popup = new PopUpData();
			popup.SetForCandidateSelect(obama, player); // what a tap on the roster's icon shows
			Assert.Equal(PopUpButtonType.OK, popup.popupbuttontype);
			Assert.False(player.tryToUnlockCandidate(obama));

			// 110 coins against a cost of 100 leaves the 10 checked after BUY.
			player.life.AddVC(110, player);
			popup = new PopUpData();
			popup.SetForCandidateSelect(obama, player);
			Assert.Equal(PopUpButtonType.OK_SpendMultiplierCoins, popup.popupbuttontype);
			popup = new PopUpData();
			popup.SetForCandidateSelectSpendMultipiers(obama, player); // what its USE VOTE COINS! button opens: NO / BUY
			var buttons = new PopUpButtons(popup, player, new PopUpFrame(popup.popuptype, popup.popupsize), popup.popuptype, popup.popupbuttontype);
			bool close = false, ascend = false, cancel = false;
			player.EmptyTouchInput(true);
			// With touch cleared, the confirm press is the only input, so it stands for BUY.
			player.inputmap.ConfirmButtonPressed = true; // BUY
			buttons.UpdatePopUpButtons(player, Vector2.Zero, popup, ref close, ref ascend, ref cancel);
			Assert.Equal(10, player.life.GetVC(false));
			Assert.False(player.candidateinfo.IsThisCharacterLocked(obama));

			popup = new PopUpData();
			popup.SetForCandidateSelect(obama, player);
			Assert.Equal(PopUpButtonType.OK_SelectCandidate, popup.popupbuttontype);
			player.candidateinfo.SetCandidate(obama, CandidateData.GetFactionForThisCandidate(obama), player);
			player.SaveThisPlayer();

			var again = StartGame(false);
			Assert.False(again.candidateinfo.IsThisCharacterLocked(obama));
			Assert.Equal(obama, again.candidateinfo.GetCurrentlySelectedCandidate(Faction.Democrat_Clinton_Left, false));
		}

		// roster rules: costs as the data gives them, the start pair unlocked, landslide candidates unlock by themselves on opening the tab
		[Fact]
		public void RosterUnlockRules()
		{
			var player = StartGame();
			// The cost comes back split across the two refs, so the test checks their sum.
			ulong a = 0, b = 0;
			Assert.Equal(CandidateUnlockType.UseVoteCoins, CandidateData.GetCandidateUnlock(Candidate.clintEastwood_republican, ref a, ref b));
			Assert.Equal(100UL, a + b);
			Assert.False(player.candidateinfo.IsThisCharacterLocked(Candidate.Hillary_Democrat));
			Assert.True(player.candidateinfo.IsThisCharacterLocked(Candidate.Computer));

			player.candidateinfo.CheckUnlockOnOpenCharacterTab_ForTargetScores(player);
			// Opening the tab with no days completed leaves Computer locked.
			Assert.True(player.candidateinfo.IsThisCharacterLocked(Candidate.Computer));
			// After five completed days the tab check unlocks Computer but not Eric, and shows the
			// reveal pop-up.
			for (int i = 0; i < 5; i++)
			{
				player.stats.JustCompletedDay(true, true, player);
			}
			player.candidateinfo.CheckUnlockOnOpenCharacterTab_ForTargetScores(player);
			Assert.False(player.candidateinfo.IsThisCharacterLocked(Candidate.Computer));
			Assert.True(player.candidateinfo.IsThisCharacterLocked(Candidate.Eric));
			Assert.Equal(PopUpType.RevealCandidateJustUnlocked, TextPopUpManager.GetPopUpType());
		}

		// 13: the Twitter button cycles the three modes; music and effects step by a fifth and wrap; About opens its pop-up; all saved
		[Fact]
		public void OptionsChangeWhatTheyName()
		{
			var player = StartGame();
			var options = new CampaignClicker.UIWindow.Options.OptionsModeSelect.ModeButtonManager(player);
			CampaignClicker.Audio.MusicManager.MusicVol = 1f;
			CampaignClicker.Audio.SoundEffectsManager.SFXVolume = 0.4f;
			// Button places depend on orientation. In landscape the first button is at y 108 and
			// each next one is 120 lower; in portrait it is 70 and 65.
			Vector2 offset = GalvoVio.Orientation.IsLandscape ? new Vector2(1024, 0) : new Vector2(0, -768);
			float first = GalvoVio.Orientation.IsLandscape ? 108 : 70, step = GalvoVio.Orientation.IsLandscape ? 120 : 65;
			var modes = new List<TwitterState>();
			// Three taps on the same button step through the three modes in order.
			for (int i = 0; i < 3; i++)
			{
				Tap(player, new Vector2(512, first));
				options.UpdateModeButtonManager(0.016f, player, offset, null, null);
				modes.Add(player.settings.GetTwitterEnabled());
			}
			Assert.Equal(new[] { TwitterState.CSVOnly, TwitterState.JustTwitter, TwitterState.Both }, modes);

			// Music starts at 1 and wraps to 0 in one step. Effects go from 0.4 to 0.6, a step of
			// a fifth.
			Tap(player, new Vector2(512, first + step));
			options.UpdateModeButtonManager(0.016f, player, offset, null, null);
			Tap(player, new Vector2(512, first + 2 * step));
			options.UpdateModeButtonManager(0.016f, player, offset, null, null);
			Assert.Equal(0f, CampaignClicker.Audio.MusicManager.MusicVol);
			// Compared to 3 decimals because float steps do not land exactly on 0.6.
			Assert.Equal(0.6f, CampaignClicker.Audio.SoundEffectsManager.SFXVolume, 3);

			Tap(player, new Vector2(512, first + 3 * step));
			options.UpdateModeButtonManager(0.016f, player, offset, null, null);
			Assert.Equal(PopUpType.AboutAldezo, TextPopUpManager.GetPopUpType());

			player.settings.SetTwitterEnabled(1);
			player.SaveThisPlayer();
			// Changed after the save, so the 0.6 read back must come from the loaded save.
			CampaignClicker.Audio.SoundEffectsManager.SFXVolume = 1f;
			var again = StartGame(false);
			Assert.Equal(TwitterState.CSVOnly, again.settings.GetTwitterEnabled());
			Assert.Equal(0.6f, CampaignClicker.Audio.SoundEffectsManager.SFXVolume, 3);
		}

		// 14: a first play starts the intro; the tutorial's first 20 votes reveal the buildings tab; the multiplier counter's tap gives its info
		[Fact]
		public void AFirstPlayStartsTheIntroAndTheTutorialRevealsTheBuildingsTab()
		{
			var player = StartGame();
			Assert.True(player.livestats.IsNewPlay_ShowIntro);
			// Because IsNewPlay_ShowIntro is set, the constructor alone starts the intro.
			new CutSceneManager(player);
			Assert.True(CutSceneManager.CutSceneActive);
			Assert.Equal(CampaignClickerCutSceneName.GameIntro_FirstPlay, CutSceneManager.currentcutscene);

			// Disable the tab first, so that enabling it can only come from the tutorial.
			Gameflags.SetTabButton(TABTYPE.Buildings, false);
			var tutorial = new TapTextMessage();
			player.idlemathmanager.AddNewClick(20, false);
			// At most 100 updates of 0.1 s.
			for (int i = 0; i < 100 && !Gameflags.get_IsTabeButtonEnabled(TABTYPE.Buildings); i++)
			{
				tutorial.UpdateTapTextMessage(0.1f, player);
			}
			Assert.True(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Buildings));
			Assert.Equal(TABTYPE.Buildings, Gameflags.tabtoshowremindertapOver);
		}

		// the multiplier counter: a tap on its coin brings the multiplier-token info
		[Fact]
		public void ATapOnTheMultiplierCounterGivesItsInfo()
		{
			var player = StartGame();
			Gameflags.UI_PremiumGoldIsActive = true;
			var counter = new Currency_MultiplierCounter(player, 300f);
			Gameflags.UI_PremiumGoldIsActive = true;
			player.EmptyTouchInput(true);
			for (int i = 0; i < 60; i++)
			{
				counter.UpdateCurrency_MultiplierCounter(0.05f, player, false, Vector2.Zero, Vector2.Zero); // it slides in
			}
			bool found = false;
			// A 20-pixel grid over x 0–380 and y 0–760 finds the coin without knowing its
			// position: at most 780 taps, one frame each, stopping at the first hit.
			for (int y = 0; y < 768 && !found; y += 20)
			{
				for (int x = 0; x < 400 && !found; x += 20)
				{
					Tap(player, new Vector2(x, y));
					counter.UpdateCurrency_MultiplierCounter(0.016f, player, false, Vector2.Zero, Vector2.Zero);
					found = TextPopUpManager.GetPopUpType() == PopUpType.PremiumCurrencyInfo;
				}
			}
			Assert.True(found);
		}

		// the tab reveals of a first play follow the buildings bought: upgrades at two, trophies at six once a tap upgrade is bought
		[Fact]
		public void BuildingsBoughtOnAFirstPlayRevealTheTabs()
		{
			var player = StartGame();
			Gameflags.SetTabButton(TABTYPE.Upgrades, false);
			Gameflags.SetTabButton(TABTYPE.Trophies, false);
			Gameflags.GlobalVotesTutorialDone = true; // the global votes and opponent cut-scenes already seen
			player.stats.statsFlags[11] = true;
			Gameflags.RevealTrophiesTutorialDone = false;
			var flyers = CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC;

			// One purchase leaves Upgrades hidden; the second reveals it.
			CutSceneManager.PurchasedBuilding(flyers, player);
			Assert.False(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Upgrades));
			CutSceneManager.PurchasedBuilding(flyers, player);
			Assert.True(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Upgrades));
			// Eight purchases in all still leave Trophies hidden while no tap upgrade is bought.
			for (int i = 0; i < 6; i++)
			{
				CutSceneManager.PurchasedBuilding(flyers, player);
			}
			Assert.False(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Trophies));

			player.cursor.BuyCursorUpgrade(new UpgradeEntry(), player);
			// With the tap upgrade bought, the next purchase reveals Trophies.
			CutSceneManager.PurchasedBuilding(flyers, player);
			Assert.True(Gameflags.get_IsTabeButtonEnabled(TABTYPE.Trophies));
		}

		// 15: Escape is the Back key: the exit prompt comes up; Back (or its exit button) again ends the game, which saves first
		[Fact]
		public void EscapeBringsTheExitPromptWhoseExitSaves()
		{
			var player = StartGame();
			GenericInput.EscapeTyped = true; // what the window's key event sets
			// Generic input is updated before the input map, which derives BackTapped from it.
			player.player.genericinput.UpdateGenericInput();
			player.inputmap.UpdateInputMap(player.player.genericinput, 0.016f, player);
			Assert.True(player.inputmap.BackTapped);

			var prompt = new PopUpData();
			prompt.SetUpForExitPrompt(); // what Game1.Update shows on Back
			var buttons = new PopUpButtons(prompt, player, new PopUpFrame(prompt.popuptype, prompt.popupsize), prompt.popuptype, prompt.popupbuttontype);
			// There is no tap here, so the exit has to come from the Back pressed while the prompt
			// is up.
			player.EmptyTouchInput(true);
			bool close = false, ascend = false, cancel = false;
			// The flag is static and carries over between tests, so clear it before the update.
			Game1.ExitNextFrame = false;
			buttons.UpdatePopUpButtons(player, Vector2.Zero, prompt, ref close, ref ascend, ref cancel);
			Assert.True(Game1.ExitNextFrame);

			int index = 0;
			// Votes and a building are added so the save differs from a new game's.
			player.idlemathmanager.AddNewClick(500, false);
			player.buildingstatuses.TryToBuyBuilding(CampaignClicker.UIWindow.Buildings.BuildingData.BuildingType.FlyerPrinting_CC, ref index, player, 1, out _);
			player.idlemathmanager.GetBiggestNumber(out ulong votes);
			player.SaveOnExit(); // Game1.SaveOnExit, before Exit
			StartGame(false).idlemathmanager.GetBiggestNumber(out ulong loaded);
			Assert.Equal(votes, loaded);
		}
	}
}
