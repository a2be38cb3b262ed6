/*
 * Decides each frame whether a click landed in the play area and where. Depending on a setting,
 * the tap comes from touch-down and mouse input or from a touch release. While HasAC is true, or
 * the bird shower is on with EagleActive, a held finger also gives a repeat click every 0.06 time
 * units. The final point is written to TouchPoint even when the click is not valid.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.Clicks
{
	internal class RegisterClick
	{
		static float HoldTimer = 0;


		public bool UpdateRegisterClick(Player player,ref Vector2 TouchPoint,float DeltaTime)
		{
			// Off-screen default point; its negative X fails CheckTapLocation, so no input means
			// no click.
			Vector2 TapLocation = new Vector2 (-10000, -1000);

			if (FlagSettings.UeTouchNotReleaseTouchForClicks == true)
			{
				// The last touch slot with X >= 0 wins, and a mouse click then overrides any
				// touch.
				for (int i = 0; i < player.player.touchinput.MultiTouchTapArray.Length; i++)
				{
					if (player.player.touchinput.MultiTouchTapArray [i].X >= 0)
					{
						TapLocation = player.player.touchinput.MultiTouchTapArray [i];
					}
				}

				if (player.inputmap.AnyClick_PC == true)
				{
					TapLocation = player.inputmap.MousePosition;

					// Mouse positions outside the 1024×768 reference area become the screen
					// centre; for example, (1100, 300) becomes ReferenceScreenRes × 0.5.
					if (TapLocation.X < 0 || TapLocation.Y < 0 || TapLocation.X > 1024 || TapLocation.Y > 768)
					{
						TapLocation = Galvovio.ReferenceScreenRes * 0.5f;
					}
				}
			}
			else
			{
				// On Touch up event
				TapLocation = player.player.touchinput.ReleaseTapArray[0];
				//leave click location as is
			}


			bool SavedProgress = false;

			if (player.specials_active.BirdShower == true)
			{
				if (player.specials_active.HasEx () == CampaignClicker.GameWindow.UI.Specials.SpecialType.EagleActive)
				{
					SavedProgress = true;
				}
			}


			if (player.specials_active.HasAC () == true || SavedProgress == true)
			{
				// HoldTimer is static, so the repeat timing is shared by every instance and
				// carries over between frames.
				HoldTimer -= DeltaTime;
				// The shower sound updates only while the held finger is inside the valid area.
				if (player.player.touchinput.MultiTouchTouchLocations [0].X > 0)
				{
				    if (CheckTapLocation(player.player.touchinput.MultiTouchTouchLocations [0]) == true)
				    {
						if (SavedProgress == true)
						{
						    CampaignClicker.Audio.SoundEffectsManager.UpdateSHower (DeltaTime, false, SavedProgress);
						}
						else
						{
						    CampaignClicker.Audio.SoundEffectsManager.UpdateSHower (DeltaTime, false, false);
						}
				    }
				}

				// When the timer runs out, the held finger's position replaces the tap, giving
				// about one click per 0.06 units, or roughly 16 per unit of time.
				if (HoldTimer <= 0)
				{
					HoldTimer = 0.06f;

					TapLocation = player.player.touchinput.MultiTouchTouchLocations [0];
				}

			}


			bool ValidClick = CheckTapLocation (TapLocation);

			TouchPoint = TapLocation;

			return ValidClick;
		}

		/// <summary>
		/// Landscape accepts only taps right of the tab strip, past main offset X plus mask X.
		/// Portrait accepts only taps whose Y is below the reference height plus main offset Y
		/// minus mask Y.
		/// </summary>
		static bool CheckTapLocation(Vector2 TapLocation)
		{
			bool ValidClick = false;

			if (TapLocation.X >= 0)
			{
				//if you're in landscape mode ignore taps on the left of the screen
				if (Orientation.IsLandscape == true)
				{
					if (TapLocation.X > CampaignClicker.UIWindow.MobileUIHeightManager.MainScreenOffset.X + CampaignClicker.UIWindow.MobileUIHeightManager.TabButtonsMaskValue.X)
					{
						ValidClick = true;

					}
				} else
				{
				//ignore taps on the tabs in portrait
				if (TapLocation.Y < Galvovio.ReferenceScreenRes.Y + (CampaignClicker.UIWindow.MobileUIHeightManager.MainScreenOffset.Y - CampaignClicker.UIWindow.MobileUIHeightManager.TabButtonsMaskValue.Y))
				{
					ValidClick = true;
				}
				}
			}

			return ValidClick;
		}

	}
}
