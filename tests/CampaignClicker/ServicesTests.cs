/*
 * Drives the game's outside services from the same calls the game makes: a purchase, an advert
 * watched for a reward, an advert offer with none left, a Google Play sign-in and achievement, and
 * tweets in a Twitter mode. Each test starts a fresh game as an Android build with the Democrat
 * party chosen. It then calls into the service and checks the player's state or the pop-up shown.
 * WaitFor polls without pumping anything and never fails by itself, so if it runs out, the asserts
 * that follow report the failure.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Gms.Games;
using CampaignClicker;
using CampaignClicker.Adverts;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.Specials;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.Iap;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.PC_Adverts;
using CampaignClicker.PlayerDir;
using CampaignClicker.UIWindow.Options;
using Xunit;
using Tests.GalvoVioTests;

namespace Tests.CampaignClickerTests
{
	// The game's outside services, each from where the game starts it into its stand-in.
	[Collection("Engine")]
	public class ServicesTests
	{
		static CampaignClicker.Player StartGame()
		{
			Engine.SetUp();
			// Set before the game variables are made, so the game is built along its Android
			// paths.
			GalvoVio.Flags.PlatformIsAndroid = true;
			CampaignClicker.Player[] players = null;
			GameVariables.InitializeGameVariables(ref players);
			AssetContainer.LoadAssetsDuringSplash(null, players[0], null, null);
			players[0].SelectParty(Faction.Democrat_Clinton_Left);
			return players[0];
		}

		static void WaitFor(System.Func<bool> done)
		{
			// Gives up after five seconds without asserting, polling every 10 ms.
			var clock = Stopwatch.StartNew();
			while (!done() && clock.ElapsedMilliseconds < 5000) System.Threading.Thread.Sleep(10);
		}

		[Fact]
		public void AnOfferBoughtIsAnsweredUnpaidAndGrantsNothing()
		{
			var player = StartGame();
			// what Program and Game1.Initialize hand the purchases
			for (int i = 0; i < (int)IAPType.Count; i++) IAPManager.IAPNames[(IAPType)i] = Spring.IAPHandling.IAPIdentifiers.IAPSKUList[i];
			// The handler gets the same SKU list that filled IAPNames, so the game and the store
			// agree on each product's name.
			MainActivity.Instance.IAPHandler = new global::IAPAndroid.IAPHandlerAndroid(MainActivity.Instance, Spring.IAPHandling.IAPIdentifiers.IAPSKUList);
			InAppPurchasing.IAP.Instance.InitaliseIAP(MainActivity.Instance.IAPHandler);
			Game1.iapmanager = new IAPManager();
			Game1.purchaseoverlay = new PurchaseOverlay();
			// Read before buying, so an unchanged count afterwards shows the purchase granted
			// nothing.
			int tokens = player.life.GetKMC(true, true);

			Assert.True(Game1.iapmanager.StartPurchase(IAPType.Multiplier_T2));
			WaitFor(() => !IAPManager.AlreadyTryingToPurchase);

			// Once the flow has ended, no purchase is pending and the purchase overlay is closed.
			Assert.False(IAPManager.AlreadyTryingToPurchase);
			Assert.False(Game1.purchaseoverlay.IsPurchaseActiave());
			Assert.False(CampaignClicker.Player.x_);
			Assert.Equal(tokens, player.life.GetKMC(true, true));
		}

		[Fact]
		public void AnAdvertWatchedGrantsTheDoubleOutputHours()
		{
			var player = StartGame();
			// With no specials left, the double-output end starts from now, so only the advert's
			// reward can push it later.
			player.specials_active.activespecials.Clear(); // every special has run out
			// The latest end among the BuildingsX2 specials, or the current time when there are
			// none.
			System.DateTime DoubleOutputEnds() => player.specials_active.activespecials.Where(s => s.specialtype == SpecialType.BuildingsX2)
				.Select(s => s.TimeWillEnd).DefaultIfEmpty(Game1.datetimemanager.GetDateTimeNow(out bool _)).Max();
			System.DateTime before = DoubleOutputEnds();
			SpringAdvert.AdvertManager.Init(MainActivity.Instance, player.signindata.CAC_UID);
			// Update runs after Init, so the manager knows whether an advert is ready before the
			// offer text is built.
			SpringAdvert.AdvertManager.Update();
			var offer = new PopUpData();
			offer.SetUpForSpecial2XBuilding(player);
			Assert.Contains("TO ADD 2 HOURS", offer.TextBody_Words);
			player.advertisingcontroller.WatchAdvertNowFromSpecial(); // its "watch advert" button
			var advertplayer = new AdvertisingPlayer();

			// The first update starts the advert and the second finishes it, which raises the
			// completion pop-up.
			advertplayer.UpdateAdvertisingPlayer(player, 0.016f);
			Assert.Equal(AdvertStatus.Playing, advertplayer.status);
			advertplayer.UpdateAdvertisingPlayer(player, 0.016f);
			Assert.Equal(PopUpType.Advert_ForSpecial_Complete, TextPopUpManager.GetPopUpType());
			player.advertisingcontroller.RewardForAd(player); // the reward pop-up's OK

			// Checking 1.9 hours rather than 2 leaves slack: if before is now, the new end must be
			// at least 114 minutes later.
			Assert.True(DoubleOutputEnds() >= before.AddHours(1.9));
		}

		[Fact]
		public void WithNoAdvertToShowTheGamesNoAdvertsPopUpShows()
		{
			var player = StartGame();
			SpringAdvert.AdvertManager.Init(MainActivity.Instance, player.signindata.CAC_UID);
			// Called after Init and before Update, so the update finds no advert left.
			Stubs.Hosts.DraveviaJava.RunOutOfAdverts();
			SpringAdvert.AdvertManager.Update();
			var offer = new PopUpData();
			offer.SetUpForSpecial2XBuilding(player);
			Assert.StartsWith("CURRENTLY THERE ARE NO ADVERTS", offer.TextBody_Words);
			Assert.Equal(CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits.PopUpButtonType.OK, offer.popupbuttontype);

			player.advertisingcontroller.WatchAdvertNowFromSpecial(); // a chest opened before the adverts ran out
			// With no advert, a single update goes straight to the error pop-up.
			new AdvertisingPlayer().UpdateAdvertisingPlayer(player, 0.016f);
			Assert.Equal(PopUpType.AdvertError, TextPopUpManager.GetPopUpType());
		}

		[Fact]
		public void TheOptionsButtonSignsInToGooglePlayAndAnUnlockedAchievementIsSubmitted()
		{
			var player = StartGame();
			// Sets up the social manager from the activity before the button can sign in.
			global::BrasaVel.SocialManager.OnCreate_Android(MainActivity.Instance);
			var button = new GameCenterButton(player);
			// Positions are set before the tap, so vLocation holds the button's place.
			button.SetUpPositionsOnRotate();
			// Clears earlier touches, so only the tap below reaches the button.
			player.EmptyTouchInput(true);
			var offset = new Microsoft.Xna.Framework.Vector2(600, 0); // the options tab's place on screen
			// The button's location is relative to the offset passed to its update, so the tap
			// adds the same offset.
			player.player.touchinput.MultiTouchTapArray[0] = button.vLocation + offset;
			button.UpdateGameCenterButton(offset, player, 0.016f);
			// The sign-in takes effect on the social manager's update.
			player.socialmanager.UpdateSocialManager();
			Assert.True(player.socialmanager.GetIsSignedIn(global::BrasaVel.SocialType.GooglePlayServices));

			player.candidateinfo.ULThisCharacter(Candidate.arnoldschwarzenegger_republican, player, false);
			CampaignClicker.Achievements.AcheivementData.CheckAllAchievements(player);
			// The unlocked achievement is submitted on this update.
			player.socialmanager.UpdateSocialManager();
			Assert.Contains("PLAY_GAMES_ACHIEVEMENT_ID_08", GamesClass.Achievements.Unlocked);
		}

		[Fact]
		public void InATwitterModeTheEmptyFeedsFallBackToTheCsvQuotes()
		{
			var player = StartGame();
			player.settings.SetTwitterEnabled(TwitterState.JustTwitter);
			Candidate candidate = player.candidateinfo.GetCurrentlySelectedCandidate(Faction.Democrat_Clinton_Left, true);
			// Up to 40 rounds, each a one-second update that then waits for the fetch to end. The
			// loop stops once a feed is stored for the candidate.
			for (int i = 0; i < 40 && global::SpringTwitter.TwitterManager.GetLocallyStoredFeedOfUser(CandidateData.GetCondidateToTwitterID(candidate)) == null; i++)
			{
				player.tweetcontainer.UpdateTweetsContainer(1f, player);
				WaitFor(() => !global::SpringTwitter.TwitterManager.IsGettingTweets);
			}
			Assert.NotNull(global::SpringTwitter.TwitterManager.GetLocallyStoredFeedOfUser(CandidateData.GetCondidateToTwitterID(candidate)));

			bool audience = false;
			string speech = player.tweetcontainer.GetTweet(player, ref audience);
			string quotes = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Content", "CSV", "Data", "Quotes.csv"));
			Assert.False(string.IsNullOrEmpty(speech));
			// Assert.Contains checks the speech as a substring of the whole quotes file's text.
			Assert.Contains(speech, quotes);
		}
	}
}
