/*
 * Times the king's speech with one countdown that alternates between showing a line and a silent
 * gap. Each time the gap expires, it takes the next line from the player's tweet container or sets
 * up a cameo. Its static flags (audience line, pending cameo, quote type, talk timer) are set here
 * for other classes to read. KingManager calls the update each frame while the king is at the
 * podium and shows any non-empty result.
 */
using GalvoVio.Objects;
using Microsoft.Xna.Framework;
using GalvoVio;
using PixelCharacter.Speech;
using GalvoVio.Text;
using GalvoVio.Rendering;
using GalvoVio.Game;

namespace CampaignClicker.GameWindow.Characters.King
{
	internal class KingDialogueController
	{
		internal static QuoteTypeBeingSaid CurrentQuoteBeingSaid = QuoteTypeBeingSaid.None;

		private float QuoteTimer;

		private bool IsShowingQuote;

		internal static bool WaitingForSpecialCharacterDialogue = false;

		public KingDialogueController (Player player)
		{
			CurrentQuoteBeingSaid = QuoteTypeBeingSaid.None;
		}

		internal static bool ThisLineIsAnaudienceLine = false;
		internal static bool StartedSpeakingThisFrame = false;
		internal static bool AudiencePleaseSpeakNow = false;

		internal static string AudienceQuote = " ";

		internal static float TalkTimerForThisDialogue = 0;

		/// <summary>
		/// Returns an empty string except on the frame a new line starts. HideTextNow is set only
		/// when a shown line's time runs out, or when speech is blocked while a non-cameo line is
		/// up.
		/// </summary>
		public string UpdateKingDialogueController (float DeltaTime, ref bool HideTextNow, Player player)
		{
			string CurrentTweet = "";

			if (Gameflags.BlockPresidentialQuotes == false && Gameflags.IsSwitchingFaction == false && ConfigReader.BlockMCharacterSpeechs == false)
			{

				QuoteTimer -= DeltaTime;

				if (QuoteTimer < 0)
				{

					if (IsShowingQuote == false)
					{
						ThisLineIsAnaudienceLine = false;
						AudiencePleaseSpeakNow = false;

						bool IsAudienceLine = false;
						// Next(0,8) gives 0..7, so there is a one in eight chance of asking for an
						// audience line. GetTweet takes the flag by ref, and its value after that
						// call is what counts.
						if (Game1.Rnd.Next(0,8) == 0)
						{
							IsAudienceLine = true;
						}

						//Try Speaking with a very famous person
						if (player.stats.QuotesSinceSpecialGuy > 100 && Gameflags.BlockCameos == false)
						{
							if (Game1.Rnd.Next(0,50) == 0)
							{
								player.stats.QuotesSinceSpecialGuy = 0;

								CampaignClicker.GameWindow.Characters.Cameos.CameoManager.ForceSpawn = player.stats.GetSpecialCharacter (player);
								if (CampaignClicker.GameWindow.Characters.Cameos.CameoManager.ForceSpawn >= 0)
								{
									WaitingForSpecialCharacterDialogue = true;

									CurrentQuoteBeingSaid = QuoteTypeBeingSaid.FamousSpecialCameo;
								}
							}
						}

						// While a cameo is pending, no tweet is fetched and the counter stays the
						// same, so CurrentTweet stays empty and ends in the smiley branch below.
						if (WaitingForSpecialCharacterDialogue == false)
						{

							player.stats.QuotesSinceSpecialGuy += 1;

							CurrentTweet = player.tweetcontainer.GetTweet (player, ref IsAudienceLine);

							if (IsAudienceLine == true)
							{
								ThisLineIsAnaudienceLine = true;
								AudiencePleaseSpeakNow = true;
								AudienceQuote = CurrentTweet;
							}
						}

						// Display time grows with length: 15 time units by default, 20 above 150
						// characters and 28 above 230. For example, a 200-character line stays up
						// for 20.
						QuoteTimer = 15;
						if (CurrentTweet.Length > 150)
						{
							QuoteTimer = 20;
						}
						if (CurrentTweet.Length > 230)
						{
							QuoteTimer = 28;
						}

						// Empty or one-character lines become a face shown for only 2 units.
						// Next(0,11) gives 0..10, so 0-4 pick ":)", 5-9 pick ":(" and 10 picks
						// ":|".
						if (CurrentTweet.Length <= 1)
						{
							//Smiley Face
							QuoteTimer = 2;
							int SmileyChoice = Game1.Rnd.Next (0, 11);
							if (SmileyChoice < 5)
							{
								CurrentTweet = ":)";
							} else if (SmileyChoice < 10)
							{
								CurrentTweet = ":(";
							} else {
								CurrentTweet = ":|";
							}
						}

						IsShowingQuote = true;

						// Copies the current line's display time into a static so it can be read
						// without this instance.
						TalkTimerForThisDialogue = QuoteTimer;
					} else {
						IsShowingQuote = false;

						HideTextNow = true;

						// Sets the silent gap before the next line; Next(5,8) yields 5, 6 or 7.
						QuoteTimer = Game1.Rnd.Next(5,8);
					}
				}
			} else {

				//Cameo dialogue can stay on screen
				if (CurrentQuoteBeingSaid != QuoteTypeBeingSaid.FamousSpecialCameo)
				{
					if (IsShowingQuote == true)
					{
						IsShowingQuote = false;

						HideTextNow = true;
					}
				}
			}

			return CurrentTweet;
		}
	}
}
