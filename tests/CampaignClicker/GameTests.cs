/*
 * Checks the basics of the game loop with no window: a tap on the stage adds the cursor's value to
 * the votes, the text scales keep their 2-to-1 order in portrait, and a saved player is loaded by
 * the next start. StartGame never clears the data folder, so a save left on disk by an earlier
 * call is loaded by the next one.
 */
using CampaignClicker;
using CampaignClicker.GameWindow.Clicks;
using CampaignClicker.MainCandidateSelect;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using Tests.GalvoVioTests;

namespace Tests.CampaignClickerTests
{
	[Collection("Engine")]
	public class GameTests
	{
		// what Game1.Initialize and the splash screen do, without a window: the player, then the game's data and its save
		static CampaignClicker.Player StartGame()
		{
			Engine.SetUp();
			CampaignClicker.Player[] players = null;
			GameVariables.InitializeGameVariables(ref players);
			AssetContainer.LoadAssetsDuringSplash(null, players[0], null, null);
			return players[0];
		}

		static ulong Votes(CampaignClicker.Player player)
		{
			ulong votes;
			player.idlemathmanager.GetBiggestNumber(out votes);
			return votes;
		}

		[Fact]
		public void ATapOnTheStageRaisesTheVoteCounter()
		{
			var player = StartGame();
			player.SelectParty(Faction.Democrat_Clinton_Left);
			Gameflags.AllowsTaps = true;
			// the "+1" that flies off a tap is measured with the outline font: one glyph, no texture, is enough without a window
			AssetContainer.OutlineFont = new SpriteFont(null, new List<Rectangle> { new Rectangle(0, 0, 6, 8) }, new List<Rectangle> { new Rectangle(0, 0, 6, 8) },
				new List<char> { '?' }, 8, 0, new List<Vector3> { new Vector3(0, 6, 0) }, '?');
			var clicks = new ClickManager();
			ulong before = Votes(player);

			player.EmptyTouchInput(true);
			// The tap is placed as a release, at a point inside the 1024 x 768 screen that
			// Engine.SetUp sets.
			player.player.touchinput.ReleaseTapArray[0] = new Vector2(512, 400);
			clicks.UpdateClickManager(player, 0.016f);

			// One tap is expected to add exactly the cursor's current value.
			Assert.Equal(before + (ulong)player.cursor.GetValue(), Votes(player));
		}

		[Fact]
		public void TurnedToPortraitTheTextScalesKeepTheirOrder()
		{
			Engine.SetUp();
			// Portrait needs the orientation flag, the swapped 768 x 1024 resolution and a new
			// screen ratio before the pixel sizes are computed.
			GalvoVio.Orientation.IsLandscape = false;
			GalvoVio.Game1.ScreenResolution = new Vector2(768, 1024);
			GalvoVio.RenderMath.SetUpScreenRatio();
			try
			{
				SnappedPixelScale.SetPixelSizes();
				Assert.Equal(2 * SnappedPixelScale.TextScaleOne, SnappedPixelScale.TextScaleTwo);
			}
			finally
			{
				// The finally block puts landscape back and recomputes the sizes, since these are
				// statics that other tests read.
				GalvoVio.Orientation.IsLandscape = true;
				Engine.SetUp();
				SnappedPixelScale.SetPixelSizes();
			}
		}

		[Fact]
		public void TheNextStartLoadsWhatWasSaved()
		{
			var player = StartGame();
			player.SelectParty(Faction.Republican_Trump_Right);
			player.idlemathmanager.AddNewClick(1234, false);
			ulong votes = Votes(player);
			player.SaveThisPlayer();

			// Nothing is cleared between the two starts, so the second player loads the first
			// one's save.
			var again = StartGame();
			Assert.Equal(votes, Votes(again));
			Assert.Equal(Faction.Republican_Trump_Right, again.GetPartySelected());
		}
	}
}
