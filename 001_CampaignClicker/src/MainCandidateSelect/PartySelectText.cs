/*
 * Banner at the top of the title screen: two edge caps and a one-pixel middle strip stretched
 * between them, with centred text on top. It waits 0.3 seconds, then slides down from -200 to 0,
 * and Exit runs the slide back up. The text is the localized party prompt, or, for a returning
 * player with a party already chosen, "SUPPORTING " plus a localized name picked by that party.
 * SetPositionsOnRotate recomputes sizes and positions for the current orientation.
 */
using System;

namespace CampaignClicker.MainCandidateSelect
{
	class PartySelectText:GalvoVio.GameObject
	{
		GalvoVio.LerpHandler_Float lerper;

		GalvoVio.GameObject LeftEdge;
		GalvoVio.GameObject RighEdge;
		GalvoVio.GameObject CenterPiece;

		Microsoft.Xna.Framework.Vector2 CentreScale;


		float Delay;

		string Text;
		public PartySelectText(Player player)
		{
			LeftEdge = new GalvoVio.GameObject();
			LeftEdge.DrawRect = new Microsoft.Xna.Framework.Rectangle(450, 627, 6, 12);
			LeftEdge.SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.CenterRight);
			LeftEdge.scale = 4f;

			RighEdge = new GalvoVio.GameObject();
			RighEdge.DrawRect = new Microsoft.Xna.Framework.Rectangle(457, 627, 6, 12);
			RighEdge.SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.CentreLeft);
			RighEdge.scale = 4f;

			CenterPiece = new GalvoVio.GameObject();
			CenterPiece.DrawRect = new Microsoft.Xna.Framework.Rectangle(456, 627, 1, 12);
			CenterPiece.SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.Centre);
		

			// The middle strip is stretched to 700 wide and to the edge scale tall, so its 1×12
			// source matches the 6×12 caps drawn at the same scale.
			CentreScale = new Microsoft.Xna.Framework.Vector2(512 + 188, RighEdge.scale);

			Delay = 0.3f;

			lerper = new GalvoVio.LerpHandler_Float();
			lerper.SetLerp(true, -200, 0, 2.0f, false);

			Microsoft.Xna.Framework.Vector3 col = new Microsoft.Xna.Framework.Vector3(0.9f, 0.9f, 0.85f);
			CenterPiece.SetAllColours(col);
			RighEdge.SetAllColours(col);
			LeftEdge.SetAllColours(col);

			Text = CampaignClicker.Localization.Localization.GetText("CHOOSE YOUR PARTY", 260).ToUpper();


			// Both conditions are needed: a new play showing the intro keeps the prompt even if a
			// party is already set.
			if (!player.livestats.IsNewPlay_ShowIntro &&player.GetPartySelected(false) != Faction.None)
			{
				Text = "SUPPORTING ";
				if (player.GetPartySelected(false) == Faction.Republican_Trump_Right)
				{
					Text += CampaignClicker.Localization.Localization.GetText("CHOOSE YOUR PARTY", 263).ToUpper();
				}
				else
				{
					Text += CampaignClicker.Localization.Localization.GetText("CHOOSE YOUR PARTY", 261).ToUpper();
				}

			}


			SetAllColours(new Microsoft.Xna.Framework.Vector3(0.07f, 0.07f, 0.05f));
		}



		public void Exit()
		{
			lerper.SetLerp(false, 0f, -200f, 2.0f, true);
		}

		public void UpdatePartySelectText(float DeltaTime)
		{

			// During the delay the lerp does not advance, so an Exit issued then only starts
			// moving once the delay is over.
			if (Delay > 0)
			{
				Delay -= DeltaTime;
				return;
			}

			lerper.UpdateLerpHandler(DeltaTime);
			
		}


		public void DrawPartySelectText()
		{
			if (Delay <= 0)
			{
				Microsoft.Xna.Framework.Vector2 Offset = new Microsoft.Xna.Framework.Vector2(0, lerper.Value);
				LeftEdge.Draw(AssetContainer.pointspritebatchTopLayer2, AssetContainer.TitleScreen_CC, Offset);
				RighEdge.Draw(AssetContainer.pointspritebatchTopLayer2, AssetContainer.TitleScreen_CC, Offset);

				CenterPiece.Draw(AssetContainer.pointspritebatchTopLayer2, AssetContainer.TitleScreen_CC, Offset, CentreScale);

				GalvoVio.TextFunctions.DrawJustifiedText(Text, scale * Game1.GiilsMult, vLocation + Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.pointspritebatchTopLayer2,false,false);

			}
		}

		public void SetPositionsOnRotate()
		{
			LeftEdge.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(4f, false);
			RighEdge.scale = LeftEdge.scale;


			CentreScale = new Microsoft.Xna.Framework.Vector2(512 + 188, RighEdge.scale);

			// The caps are anchored at the strip's ends, 512 ± 350, and their right or left
			// origins make them extend outward from it.
			LeftEdge.vLocation.X = 1024 / 2f - CentreScale.X * 0.5f;
			RighEdge.vLocation.X = 1024 / 2f + CentreScale.X * 0.5f;
			CenterPiece.vLocation.X = 1024 / 2f;


			if (GalvoVio.Orientation.IsLandscape)
			{
				CentreScale.Y *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
			}
			else
			{
				CentreScale.Y = GalvoVio.Rendering.OrientationMath.GetFloatToMatchLowerRotation(4f, false);

				CentreScale.Y *= GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
			}


			scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(0.5f, false);

			

			// The text sits at the strip's scaled height times the cap scale; with both at 4 that
			// gives y = 16, then landscape adds 7 times the upward ratio while portrait shrinks it
			// by the reduction ratio.
			vLocation = new Microsoft.Xna.Framework.Vector2(1024/2f, CentreScale.Y * LeftEdge.scale);


			if (GalvoVio.Orientation.IsLandscape)
			{
				vLocation.Y += 7f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;

			}
			else
			{
				vLocation.Y *= GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
			}
		}
	}
}
