/*
 * Moves the king sprite from off screen to the podium in two phases. First the sprite heads at its
 * lower height toward x = ±300 on its entry side, and on arrival it pauses 0.2 time units. Then a
 * sine jump lifts it to the podium location saved when RunIn was called. The controller keeps that
 * target, the take-off point and the jumping flag between frames, while KingManager passes in the
 * status and the character each time. SetPositionsOnRotate recomputes both heights for the
 * orientation and applies them to whichever phase is active.
 */
using Microsoft.Xna.Framework;
using PixelCharacter;
using GalvoVio;
using GalvoVio.Rendering;
using GalvoVio.Objects;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters;
using CampaignClicker.GameWindow.World.WorldData;

namespace CampaignClicker.GameWindow.Characters.King
{
	internal class KingRunInController
	{


		float PauseToJump = 0;

		bool IsJumping = false;

		SimpleSinJumpController_V2 jumpcontroller;

		Vector2 TargetLocation;

		Vector2 TakeOffPoint;

		float LowerPos;

		/// <summary>
		/// Must be called while the sprite is at its podium location, because that location becomes
		/// the jump target.
		/// </summary>
		public void RunIn(ref KingPositionStatus kingpositionstatus,ref Character kingguy,bool RunOnFromIsLeft = false,bool RunOnFromIght = false)
		{
			LowerPos = -19;

			TargetLocation = kingguy.vLocation;

			kingpositionstatus = KingPositionStatus.RunningToPodium;

			//Check ways I run on from
			kingguy.vLocation.X = CutSceneController.GetOffsideOfScreen (RunOnFromIsLeft, RunOnFromIght) * (1f / CampaignClicker.GameWindow.World.WorldData.WorldDepthData.GetDepth (CampaignClicker.GameWindow.World.WorldData.DepthSet.Throne));

			// Entry from the negative side stops at -300 and entry from the other side at 300; for
			// example, an off-screen X of -900 heads to -300.
			if (kingguy.vLocation.X < 0)
			{
				kingguy.TargetLocation.X = -300;//TargetLocation across screen
			}
			else
			{
				kingguy.TargetLocation.X = 300;
			}

			IsJumping = false;

			kingpositionstatus = KingPositionStatus.RunningToPodium;

			kingguy.WalkSpeed = 400;
			PauseToJump = 0.2f;

			SetPositionsOnRotate (kingguy, kingpositionstatus);
		}

		/// <summary>
		/// Skips the rest of the run-in: the sprite goes straight to the podium target and
		/// candidate switching is unblocked.
		/// </summary>
		public void AutoComplete(ref KingPositionStatus kingpositionstatus,Character kingguy)
		{
			Gameflags.BlockSwitchCandidates = false;

			kingpositionstatus = KingPositionStatus.AtPodium;

			kingguy.vLocation = TargetLocation;//TargetLocation across screen
			kingguy.TargetLocation = TargetLocation;
		}

		public void UpdateKingRunInController(float DeltaTime,ref KingPositionStatus kingpositionstatus, Character kingguy)
		{
			if (kingpositionstatus == KingPositionStatus.RunningToPodium)
			{
				
				if (IsJumping == false)
				{
					//Pause to jump
					if (kingguy.vLocation == kingguy.TargetLocation && IsJumping == false)
					{
						PauseToJump -= DeltaTime;

						if (PauseToJump < 0)
						{
							IsJumping = true;

							jumpcontroller = new SimpleSinJumpController_V2 ();
							jumpcontroller.SetUpSimpleJumpWithNormalizedSpeed_AndMultipliedJumpArc (TargetLocation, kingguy.vLocation, -20, 3000,true);

							TakeOffPoint = kingguy.vLocation;
						}
					}
				} else {
					bool JumpFinished = jumpcontroller.UpdateSimpleSinJumpController (DeltaTime);

					// Each frame the position is rebuilt as TakeOffPoint plus the jump offset, and
					// TargetLocation is kept the same.
					kingguy.vLocation = (jumpcontroller.JumpOffset) + TakeOffPoint;
					kingguy.TargetLocation = kingguy.vLocation;

				    // Finishing the jump ends the run-in and unblocks candidate switching, as
				    // AutoComplete does.
				    if (JumpFinished == true)
					{
						kingpositionstatus = KingPositionStatus.AtPodium;

						Gameflags.BlockSwitchCandidates = false;
					}
				}
			}
		}

		/// <summary>
		/// The heights here must match the podium heights in KingManager.SetPositionOnRotate.
		/// LowerPos (-19) is the walking height: landscape scales it by sprite scale and the upward
		/// ratio, while portrait multiplies it by 3 (-57) before mapping.
		/// </summary>
		public void SetPositionsOnRotate(Character kingguy,KingPositionStatus kingpositionstatus)
		{

			Vector2 FinalPos;
			Vector2 JumpStartPos;

			float UsingLowerPos = LowerPos;


			if (Orientation.IsLandscape == true)
			{
				FinalPos = new Vector2 (0, OrientationMath.GetFloatToMatchLowerRotation (-36 * kingguy.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y));
				JumpStartPos = new Vector2 (0, OrientationMath.GetFloatToMatchLowerRotation ( UsingLowerPos * kingguy.scale * Galvovio.ScreenRatioUpwardsMultiplier.Y));	
			} else {
				FinalPos = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2 (0, -108),true,true,true);
				JumpStartPos = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2 (0, UsingLowerPos * 3),true,true,true);
			}




			if (kingpositionstatus == KingPositionStatus.RunningToPodium)
			{
				kingguy.vLocation.Y = JumpStartPos.Y;

				// In mid-jump the target and take-off heights move too, so the jump keeps running
				// between the heights of the new orientation.
				if (IsJumping == true)
				{
					TargetLocation.Y = FinalPos.Y;
					TakeOffPoint.Y = JumpStartPos.Y;
				}


			} else {
				kingguy.vLocation.Y = FinalPos.Y;
			}

			kingguy.TargetLocation.Y = kingguy.vLocation.Y;

		}


	}
}
