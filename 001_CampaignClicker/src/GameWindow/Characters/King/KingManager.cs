/*
 * Owns the on-stage candidate sprite and moves it through running in, standing at the podium and
 * speaking. Other code reaches it through static requests (SpeakKing, StopSpeaking, SwitchJob,
 * BringOnKing), which the per-frame update handles and clears. Nothing moves until BringOnKing is
 * set. From then on, the run-in controller carries the sprite to the podium, and the dialogue
 * controller supplies lines for its text box, which is drawn in the post pass. Faction switches
 * rebuild or reskin the sprite, and SetPositionOnRotate resets both its height and the text wrap
 * width.
 */
using PixelCharacter.CharacterPieces;
using Microsoft.Xna.Framework;
using GalvoVio.Objects;
using GalvoVio;
using GalvoVio.Text;
using GalvoVio.Rendering;
using PixelCharacter;
using PixelCharacter.Speech;
using GalvoVio.Game;
using CampaignClicker.Utils;

namespace CampaignClicker.GameWindow.Characters.King
{
	internal class KingManager
	{
		Character kingguy;

		/// <summary>
		/// Copy of the sprite's location, refreshed only in SetPositionOnRotate, so it falls behind
		/// while the sprite runs or jumps.
		/// </summary>
		internal static Vector2 Position;

		/// <summary>
		/// Set by SpeakKing and used on the next update while the king is on.
		/// </summary>
		internal static string TextToSay;
		internal static bool IsGoingToSpeak;

		/// <summary>
		/// Pending requests from the static methods, each cleared once the update handles it.
		/// </summary>
		static bool StopSpeakingNow = false;

		static bool SwitchJobRectangleNow = false;

		/// <summary>
		/// One-shot trigger that the update copies into KingIsOn and then clears, blocking
		/// candidate switching until the run-in ends.
		/// </summary>
		internal static bool BringOnKing = false;

		bool KingIsOn;

		/// <summary>
		/// Static, so each new KingManager replaces the controller that other code sees.
		/// </summary>
		internal static KingDialogueController kingdialoguecontroller;

		KingPositionStatus kingpositionstatus;

		KingRunInController kingrunincontroller;

		/// <summary>
		/// Wrap width given to Measure_String; StringLength caches the result and is recomputed on
		/// every call to SetPositionOnRotate.
		/// </summary>
		private static float TargetWidth = 450;

		private bool HasSetStringLength = false;
		private string StringLength;

		/// <summary>
		/// Starts off screen, builds the sprite for the selected party and begins the run-in at
		/// once, but the run-in does not advance until BringOnKing turns the manager on.
		/// </summary>
		public KingManager(Player player)
		{
			kingpositionstatus = KingPositionStatus.OffScreen;

			kingdialoguecontroller = new KingDialogueController (player);

			KingIsOn = false;

			float OffsetValue = 0;
			Rectangle PlatformerTex = KingData.GetPoloiticianRect (player.candidateinfo.getCandidate (player.GetPartySelected (false)));

			bool SetRunInLeft = true;
			bool SetRunInRight = false;

			// The Republican_Trump_Right faction enters from the right and every other faction
			// from the left.
			if (player.GetPartySelected (false) == MainCandidateSelect.Faction.Republican_Trump_Right)
			{
				SetRunInLeft = false;
				SetRunInRight = true;
			}

			kingguy = new Character (PlatformerTex, Game1.Rnd, OrientationMath.GetScaleToMatchRotation (3), 200, 1, false, 4, 0.08f, null);
			kingguy.SetZDepth (CampaignClicker.GameWindow.World.WorldData.WorldDepthData.GetDepth (CampaignClicker.GameWindow.World.WorldData.DepthSet.Throne));
			kingguy.SetTextureToUse (AssetContainer.PeopleSheet);
			kingguy.WillWorldOffsetDistanceDraw = true;

			kingguy.DrawOrigin.X += OffsetValue;

			// kingrunincontroller is still null here, so this puts the sprite at podium height.
			// RunIn below saves that spot as its jump target, so this call must come first.
			SetPositionOnRotate ();

			KingIsOn = false;

			kingrunincontroller = new KingRunInController ();
			kingrunincontroller.RunIn (ref kingpositionstatus, ref kingguy,SetRunInLeft,SetRunInRight);
		}

		internal static void JumpAway()
		{
		}

		internal static void SwitchJob()
		{
			SwitchJobRectangleNow = true;
		}

		internal static void SpeakKing (string _TextToSay)
		{
			TextToSay = _TextToSay;

			IsGoingToSpeak = true;
		}

		internal static void StopSpeaking()
		{
			StopSpeakingNow = true;
		}

		public void UpdateKingManager (float DeltaTime,Player player,float LineHeightModifier = 1)
		{

			// While a faction switch is underway, the sprite's rectangle is swapped every frame,
			// any run-in is finished at once and any open speech box is closed.
			if (Gameflags.SwitchWorldFactionNow == true)
			{
				Rectangle PlatformerTex = KingData.GetPoloiticianRect (player.candidateinfo.getCandidate (Gameflags.GetCurrentlyOnScreenFaction()));

				// Facing changes only while the sprite stands at its target: 1 for
				// Democrat_Clinton_Left, -1 for any other faction.
				if (kingguy.vLocation == kingguy.TargetLocation)
				{
					if (Gameflags.GetCurrentlyOnScreenFaction() == CampaignClicker.MainCandidateSelect.Faction.Democrat_Clinton_Left)
					{
						kingguy.FacingRightMultiplier = 1;
					}else
					{
						kingguy.FacingRightMultiplier = -1;
					}
				}

				kingguy.DrawRect = PlatformerTex;

				kingguy.SetBaseRectangle (PlatformerTex);
				kingguy.SetDrawOriginToPoint (DrawOriginPosition.CentreBottom);
			
				if (kingpositionstatus == KingPositionStatus.RunningToPodium)
				{
					kingrunincontroller.AutoComplete (ref kingpositionstatus, kingguy);
				}

				if (kingguy.IsSpeaking == true)
				{
					kingguy.StopTalkingAndCloseTextBox (true);
				}

			}
			else if (Gameflags.ForceResetOnSCreenCandidateNow == true)
			{
				Gameflags.ForceResetOnSCreenCandidateNow = false;


				Gameflags.CandidateNewAnimationStarted = true;

				Rectangle PlatformerTex = KingData.GetPoloiticianRect (player.candidateinfo.getCandidate (player.GetPartySelected(false)));

				kingguy.DrawRect = PlatformerTex;


				if (kingpositionstatus == KingPositionStatus.AtPodium)
				{
					RunInOnScreenGuy (player);
				}

			}

			// BringOnKing is read only while the king is off; nothing in this class sets KingIsOn
			// back to false.
			if (KingIsOn == false)
			{
				if (BringOnKing == true)
				{
					KingIsOn = true;
					BringOnKing = false;

					Gameflags.BlockSwitchCandidates = true;
				}
			}

			if (KingIsOn == true)
			{
				if (kingpositionstatus == KingPositionStatus.RunningToPodium)
				{
					kingrunincontroller.UpdateKingRunInController (DeltaTime, ref kingpositionstatus, kingguy);
				}

				if (kingpositionstatus == KingPositionStatus.AtPodium)
				{

					bool HideTextNow = false;

					string Dialogue = kingdialoguecontroller.UpdateKingDialogueController (DeltaTime,ref HideTextNow,player);

					// The box is closed before any new line is said in the same frame.
					if (HideTextNow == true)
					{
						kingguy.StopTalkingAndCloseTextBox (true);
					}

					if (Dialogue != "")
					{
						// The king does not say audience lines; they stay in AudienceQuote with
						// AudiencePleaseSpeakNow set.
						if (KingDialogueController.ThisLineIsAnaudienceLine == false)
						{


							// Text scale is 3 × SayThisMultiplierForSteam × this damping, which is
							// 1 on Steam and the portrait width reduction factor elsewhere.
							float MultiLineResolutionDamping = 1;

							if (FlagSettings.IsSteamVersion == false)
							{
								MultiLineResolutionDamping = Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
							}

							if (HasSetStringLength == false)
							{
								HasSetStringLength = true;

								StringLength = Measure_String.SetStringLength_ForOrientationSnappedPixelScale (TargetWidth, 3, AssetContainer.MainFont);
							}

						KingDialogueController.StartedSpeakingThisFrame = true;

						kingguy.SayThis (AssetContainer.MainFont, SpeechDirection.RIGHT, 3 * Gameflags.SayThisMultiplierForSteam * MultiLineResolutionDamping, Dialogue, StringLength, LineHeightMod.GetLineHeightModifier ());
						}
					}
				}

				kingguy.UpdateCharacter (DeltaTime);

				// A SwitchJob request rebuilds the sprite from the on-screen faction's rectangle.
				// The run-in status is left as it is, so SetPositionOnRotate places the new sprite
				// for that phase.
				if (SwitchJobRectangleNow == true)
				{
					SwitchJobRectangleNow = false;

					float OffsetValue = 0;
					Rectangle PlatformerTex = KingData.GetPoloiticianRect (player.candidateinfo.getCandidate (Gameflags.GetCurrentlyOnScreenFaction()));
					kingguy = new Character (PlatformerTex, Game1.Rnd, OrientationMath.GetScaleToMatchRotation (3), 200, 1, false, 4, 0.08f, null);
					kingguy.SetZDepth (CampaignClicker.GameWindow.World.WorldData.WorldDepthData.GetDepth (CampaignClicker.GameWindow.World.WorldData.DepthSet.Throne));
					kingguy.SetTextureToUse (AssetContainer.PeopleSheet);
					kingguy.WillWorldOffsetDistanceDraw = true;

					kingguy.DrawOrigin.X += OffsetValue;
					kingguy.skipDrawPersonalTextBoxInNormalDraw = true;//use main textbox

					SetPositionOnRotate ();
				}

				// If speak and stop are both pending, the line is said now and the stop stays set,
				// so it closes the box on a later frame with no speak request.
				if (IsGoingToSpeak == true)
				{
					IsGoingToSpeak = false;

					// Caches the wrap width if no earlier call has done so.
					if (HasSetStringLength == false)
					{
						HasSetStringLength = true;

						StringLength = Measure_String.SetStringLength_ForOrientationSnappedPixelScale (TargetWidth, 3, AssetContainer.MainFont);
					}

					float MultiLineResolutionDamping = 1;

					if (FlagSettings.IsSteamVersion == false)
					{
						MultiLineResolutionDamping = Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
					}

					kingguy.SayThis (AssetContainer.MainFont, SpeechDirection.RIGHT, 3 * Gameflags.SayThisMultiplierForSteam * MultiLineResolutionDamping, TextToSay, StringLength, LineHeightMod.GetLineHeightModifier ());


				} else if (StopSpeakingNow == true)
				{
					kingguy.StopTalkingAndCloseTextBox (true);
					StopSpeakingNow = false;
				}

				kingguy.UpdateCharacter (DeltaTime);

				// Repositions only on the frame the orientation flips.
				if (Orientation.RotationFlippedThisFrame == true)
				{
					SetPositionOnRotate ();
				}

			}
		}


		/// <summary>
		/// Rebuilds the sprite for the on-screen faction and starts the run-in again. The entry
		/// side still follows the selected party, not the on-screen faction. SetPositionOnRotate
		/// runs while the status is still AtPodium, so RunIn saves the podium spot as its target.
		/// </summary>
		private void RunInOnScreenGuy(Player player)
		{
			float OffsetValue = 0;
			Rectangle PlatformerTex = KingData.GetPoloiticianRect (player.candidateinfo.getCandidate (Gameflags.GetCurrentlyOnScreenFaction()));

			kingguy = new Character (PlatformerTex, Game1.Rnd, OrientationMath.GetScaleToMatchRotation (3), 200, 1, false, 4, 0.08f, null);
			kingguy.SetZDepth (CampaignClicker.GameWindow.World.WorldData.WorldDepthData.GetDepth (CampaignClicker.GameWindow.World.WorldData.DepthSet.Throne));
			kingguy.SetTextureToUse (AssetContainer.PeopleSheet);
			kingguy.WillWorldOffsetDistanceDraw = true;

			kingguy.DrawOrigin.X += OffsetValue;
			kingguy.skipDrawPersonalTextBoxInNormalDraw = true;//use main textbox

			SetPositionOnRotate ();

			bool SetRunInLeft = true;
			bool SetRunInRight = false;

			if (player.GetPartySelected (false) == MainCandidateSelect.Faction.Republican_Trump_Right)
			{
				SetRunInLeft = false;
				SetRunInRight = true;
			}

			kingguy.StopTalkingAndCloseTextBox (false);

			kingrunincontroller = new KingRunInController ();
			kingrunincontroller.RunIn (ref kingpositionstatus, ref kingguy,SetRunInLeft,SetRunInRight);
		}

		public void DrawKingManager()
		{
			kingguy.DrawCharacterWithInternalTexturePointer (AssetContainer.pointspritebatch, AssetContainer.MainFont, Vector2.Zero, true, true);
		}
			
		/// <summary>
		/// The text box is hidden when in landscape with the Options tab open, and whenever an
		/// advert game is active.
		/// </summary>
		public void PostDrawKinganager()
		{
			if (Orientation.IsLandscape == false || CampaignClicker.UIWindow.MobileUIHeightManager.GetCurrentTab () != CampaignClicker.UIWindow.Tabs.TABTYPE.Options)
			{
				if (CampaignClicker.AdvertGames.AdvertGameManager.AdvertGameIsActive == false)
				{
					kingguy.DrawPersonalTextBox (AssetContainer.pointspritebatchTopLayer, Vector2.Zero);
				}
			}
		}
	
		/// <summary>
		/// Lets the run-in controller set Y for the current phase. It then snaps to podium height
		/// only when the king is at the podium or no controller exists yet. It always refreshes the
		/// wrap width and the static Position.
		/// </summary>
		public void SetPositionOnRotate()
		{
			bool NormalShow = true;

			if (kingrunincontroller != null)
			{
				kingrunincontroller.SetPositionsOnRotate (kingguy, kingpositionstatus);

				if (kingpositionstatus == KingPositionStatus.AtPodium)
				{
					NormalShow = true;
				} else {
					NormalShow = false;
				}
			}

			kingguy.SetPositionOnRotate (3);

			if (NormalShow == true)
			{
				if (Orientation.IsLandscape)
				{
					// Landscape height comes from -36 × scale × the upward ratio, and portrait
					// uses -108 mapped through the full-screen portrait conversion. These must
					// match FinalPos in KingRunInController.
					kingguy.vLocation.Y = new Vector2 (0, OrientationMath.GetFloatToMatchLowerRotation (-36 * kingguy.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y)).Y;
				} else {
					kingguy.vLocation.Y = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2 (0, -108),true,true,true).Y;
				}

				// Keeps TargetLocation equal to vLocation, since the run-in and faction code
				// compare the two.
				kingguy.TargetLocation.Y = kingguy.vLocation.Y;
			}

			HasSetStringLength = true;

			StringLength = Measure_String.SetStringLength_ForOrientationSnappedPixelScale (TargetWidth, 3, AssetContainer.MainFont);

			Position = kingguy.vLocation;
		}
	}
}
