/*
 * Shows a looping swipe hint: a hand sprite slides across 200 pixels, fades out, pauses for 1.2
 * seconds, then fades back and slides again. The "DRAG FOR MORE" text uses one minus the hand's
 * alpha, so it shows while the hand is hidden. SetPositionsOnRotate places and scales the hand and
 * must run before drawing. The text colour comes from a helper object tinted like the Overview
 * page.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow;
using Microsoft.Xna.Framework.Graphics;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.HowToPlay
{
	class SwipeForMore
	{
		LerpHandler_Float HandLerper;
		GameObject Hand;
		float PauseTimer;
		GameObject ColObj; 

		public SwipeForMore(MapPages mappage)
		{
			HandLerper = new LerpHandler_Float();
			SetLerp();

			Hand = new GameObject();
			Hand.DrawRect = GFXElements.HadRect;
			Hand.SetDrawOriginToCentre();

			ColObj = new GameObject();
			ColObj.SetAllColours(PageData.GetPageColour(InfoHelpPageType.Overview, false, mappage));
		}

		void SetLerp()
		{
			// The slide lerp runs from 1 down to -1, which becomes plus to minus 200 pixels when
			// drawn.
			HandLerper.SetLerp(true, 1, -1, 0.8f, true);
		}

		public void UpdateSwipeForMore(float DeltaTime)
		{
			HandLerper.UpdateLerpHandler(DeltaTime);

			// When the slide reaches its end and the hand's target alpha is still above 0, a fade
			// is started and the 1.2 second pause is armed.
			if (HandLerper.Value == HandLerper.TargetValue&&Hand.fTargetAlpha>0)
			{
				Hand.SetAlpha(true, 0.2f, 1, 0);
				PauseTimer = 1.2f;
			}

			// While the target alpha is 0, the pause counts down; it then restores the hand's
			// alpha and restarts the slide.
			if (Hand.fTargetAlpha == 0)
			{
				PauseTimer -= DeltaTime;
				if (PauseTimer <= 0)
				{
					Hand.SetAlpha(true, 0.2f, 0, 1);
					SetLerp();
				}
			}

			Hand.UpdateColours(DeltaTime);
		}

		public void DrawSwipeForMore(Vector2 Offset, float MasterAlpha)
		{
			if (Hand.fAlpha > 0)
			{
				// A lerp value of 0.5 draws the hand 100 pixels right of its location.
				Hand.Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.IconsSheet, Hand.vLocation + Offset + new Vector2(HandLerper.Value * 200, 0), Hand.scale, 0, true, Hand.DrawRect, Hand.fAlpha*MasterAlpha, Hand.GetColour());
			}
			TextFunctions.DrawJustifiedText("DRAG FOR MORE", 0.5f, Hand.vLocation+Offset,ColObj.GetColour(),MasterAlpha*1f*(1-Hand.fAlpha),AssetContainer.GillSana_Font,AssetContainer.spriteBatchTopLayer, false, false);
		}

		public void SetPositionsOnRotate()
		{
			Hand.scale=Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
			Hand.vLocation = new Vector2(GFXElements.SCREEN_WIDTH * 0.5f, 650);

		}

	}
}
