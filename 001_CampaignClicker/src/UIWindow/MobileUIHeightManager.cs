/*
 * Slides the main screen aside to open and close UI tabs. It drives a lerp value between 0 and 1
 * and multiplies it by a per-tab distance to get MainScreenOffset. If another tab is open, it
 * first lerps back to 0, and only when both the value and the target reach 0 does the pending tab
 * become current and a fresh lerp to 1 start. Most state is static, so other code reads the offset
 * and current tab and cancels tabs through static calls.
 */
using CampaignClicker.UIWindow.Buildings.BuildingButtons;
using CampaignClicker.UIWindow.Tabs;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.UIWindow
{
	internal class MobileUIHeightManager
	{
		internal static string Token1 = "ZMOepA";
		internal static string Token2 = "B7dX5OH";

		/// <summary>
		/// Per-tab slide distances: X is used in landscape and Y in portrait. Some X values are
		/// recomputed from the building button size when their tab opens.
		/// </summary>
		internal static Vector2 BuildingsPos = new Vector2(0, -300);
		internal static Vector2 UpgradesPos = new Vector2(265, -300);
		internal static Vector2 Jobs_Or_AscensionPos = new Vector2(0, -300);
		internal static Vector2 GlobalRanks_Pos = new Vector2(0, -500);
		internal static Vector2 TrophiesPos = new Vector2(265, -300);
		internal static Vector2 OptionsPos = new Vector2(950, -400);

		internal static Vector2 MainScreenOffset;
		private static LerpHandler_Float lerper;
		private static TABTYPE currenttabtype;
		private TABTYPE NextTabType;
		internal static Vector2 TabButtonsMaskValue;
		private float TestTimer = 0;
		internal static bool OffsetIsActive;
		private static bool FortceCancelTab;
		internal static bool AllowWindowClickToCancelUI = true;
		internal static float CurrentLerpMultiplier;
		internal static bool UIIsLerping;
		private static TABTYPE LastSetTab_OnlyUsedForRotate;

		public MobileUIHeightManager()
		{
			lerper = new LerpHandler_Float();
			currenttabtype = TABTYPE.None;
			NextTabType = TABTYPE.None;
			OffsetIsActive = false;
			TabButtonsMaskValue = Vector2.Zero;
			FortceCancelTab = false;
			UIIsLerping = false;
		}
		internal static TABTYPE GetCurrentTab()
		{
			return currenttabtype;
		}
		/// <summary>
		/// Requesting the tab that is already open closes it. A closing lerp starts only if the
		/// lerp is heading to a nonzero target, and the actual switch happens later, in the update.
		/// </summary>
		public void ActivateLerp(TABTYPE _nexttabtype)
		{
			if (_nexttabtype == currenttabtype)
			{
				_nexttabtype = TABTYPE.None;
			}

			if (currenttabtype != _nexttabtype && lerper.TargetValue != 0)
			{
				lerper.SetLerp(false, 0, 0, 5, true);
				OffsetIsActive = true;
			}
			
			NextTabType = _nexttabtype;
		}
		/// <summary>
		/// Both cancel methods only set flags, and the close is applied at the start of the next
		/// update.
		/// </summary>
		internal static void CancelFromStartingCutScee()
		{
			FortceCancelTab = true;
			TabManager.ForceReset = true;
		}
		internal static void CancelFromGameWindowClick()
		{
			FortceCancelTab = true;
			TabManager.ForceReset = true;
		}

		/// <summary>
		/// Steps run in this order: rotation recompute, forced cancel, tab switch, lerp step,
		/// offset. UIIsLerping is measured before the lerp step, so it reflects the state at the
		/// start of the frame. The return value is the new tab only on the frame the switch
		/// happens.
		/// </summary>
		public TABTYPE UpdateMobileUIHeightManager(float DeltaTime)
		{
			if (Orientation.RotationFlippedThisFrame)
			{
				SetXmultiplier(LastSetTab_OnlyUsedForRotate);
			}

			if (FortceCancelTab)
			{
				FortceCancelTab = false;
				ActivateLerp(TABTYPE.None);
			}

			TABTYPE ReturnTab = TABTYPE.None;

			// Example: with Buildings open and Upgrades requested, the lerp first returns to 0.
			// Once both value and target are 0, Upgrades becomes current and a new lerp runs from
			// 0 to 1. Switching to None instead clears OffsetIsActive.
			if (currenttabtype != NextTabType && lerper.Value == 0 && lerper.TargetValue == 0)
			{
				if (NextTabType != TABTYPE.None)
				{
					LastSetTab_OnlyUsedForRotate = NextTabType;
					lerper = new LerpHandler_Float();
					lerper.SetLerp(true, 0, 1, 3, true);
					OffsetIsActive = true;
					SetXmultiplier(LastSetTab_OnlyUsedForRotate);
				}
				else
				{
					OffsetIsActive = false;
				}

				SetNextTabType(NextTabType);
				ReturnTab = currenttabtype;
			}

			UIIsLerping = !(lerper.Value == lerper.TargetValue);

			lerper.UpdateLerpHandler(DeltaTime);
			if (Orientation.IsLandscape)
			{ 
				MainScreenOffset = new Vector2(lerper.Value * CurrentLerpMultiplier,0);
			}
			else
			{ 
				MainScreenOffset = new Vector2(0, lerper.Value * CurrentLerpMultiplier);
			}

			return ReturnTab;
		}

		private static void SetNextTabType(TABTYPE nexttab)
		{
			currenttabtype = nexttab;

			// Any tab other than Options turns the counters on, while Options leaves the flag
			// unchanged.
			if(currenttabtype != TABTYPE.Options)
			{
				Gameflags.CountersAreOnScreen = true;
			}
		}

		internal static void ForceSetRotation()
		{
			SetXmultiplier(LastSetTab_OnlyUsedForRotate);
		}

		/// <summary>
		/// Example: portrait Buildings gives a multiplier of -300, so a fully opened tab offsets
		/// the screen by (0,-300). Landscape Buildings and global votes use the button width plus
		/// twice the buffer, times the screen ratio reduction Y, while the ascension tab skips that
		/// factor. Any tab not listed gets 0.
		/// </summary>
		private static void SetXmultiplier(TABTYPE tab)
		{
			CurrentLerpMultiplier = 0;

			switch (tab)
			{
				case TABTYPE.Buildings:
				{
					if (Orientation.IsLandscape)
					{
						BuildingsPos.X = BuildingButton.ButtonBaseSize.X + BuildingButton.ExtraBufferForLandscape * 2;
						BuildingsPos.X *= Galvovio.ScreenRationReductionMultiplier.Y;
						CurrentLerpMultiplier = BuildingsPos.X;
					}
					else
					{
						CurrentLerpMultiplier = BuildingsPos.Y;
					}
				}
				break;

				case TABTYPE.Options:
				{
					if(Orientation.IsLandscape)
					{ 
						CurrentLerpMultiplier = OptionsPos.X;
					}
					else
					{
						CurrentLerpMultiplier = OptionsPos.Y;
					}
				}
				break;

				case TABTYPE.Ascend_DoLandslide:
				{ 
					if (Orientation.IsLandscape)
					{
							Jobs_Or_AscensionPos.X =
								BuildingButton.ButtonBaseSize.X + BuildingButton.ExtraBufferForLandscape * 2;
							CurrentLerpMultiplier = Jobs_Or_AscensionPos.X;
					}
					else
					{
						CurrentLerpMultiplier = Jobs_Or_AscensionPos.Y;
					}
				}
				break;

				case TABTYPE.Upgrades:
				{ 
					if (Orientation.IsLandscape)
					{
						CurrentLerpMultiplier = UpgradesPos.X;
					}
					else
					{
						CurrentLerpMultiplier = UpgradesPos.Y;
					}
				}
				break;

				case TABTYPE.GlobalVotes_MultiplayerStatus:
				{ 
					if (Orientation.IsLandscape)
					{
						GlobalRanks_Pos.X = BuildingButton.ButtonBaseSize.X + BuildingButton.ExtraBufferForLandscape * 2;
						GlobalRanks_Pos.X *= Galvovio.ScreenRationReductionMultiplier.Y;
						CurrentLerpMultiplier = GlobalRanks_Pos.X;
					}
					else
					{
						CurrentLerpMultiplier = GlobalRanks_Pos.Y;
					}
				}
				break;
				
				case TABTYPE.Trophies:
				{ 
					if (Orientation.IsLandscape)
					{
						CurrentLerpMultiplier = TrophiesPos.X;
					}
					else
					{
						CurrentLerpMultiplier = TrophiesPos.Y;
					}
				}
				break;

				case TABTYPE.None:
				{
					CurrentLerpMultiplier = 0;
				}
				break;
			}

			// The offset is recomputed right away, so a rotation takes effect without waiting for
			// the next lerp step.
			if (Orientation.IsLandscape)
			{ 
				MainScreenOffset = new Vector2(lerper.Value * CurrentLerpMultiplier, 0);
			}
			else
			{
				
				MainScreenOffset = new Vector2(0, lerper.Value * CurrentLerpMultiplier);
			}
		}
	}
}
