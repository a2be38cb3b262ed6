/*
 * Party emblem sprite from the title-screen sheet, picked by faction at low or high resolution,
 * with a base scale that the rotation handlers rescale.
 */
namespace CampaignClicker.MainCandidateSelect
{
	class PartyIcon:GalvoVio.GameObject
	{
		float BaseScale;
		public PartyIcon(float _BaseScale, Faction faction,bool HighRes = false)
		{
			scale = _BaseScale;
			BaseScale = _BaseScale;

			int CutOff = 141;

			if(faction == Faction.Democrat_Clinton_Left)
			{
				DrawRect = new Microsoft.Xna.Framework.Rectangle(186, 873, 174, 151);

				SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.CentreBottom);

				// Shifts the Democrat origin by its extra height, 151 − 141 = 10 low-res and 304 −
				// 276 = 28 high-res, matching the Republican rectangle heights of 141 and 276.
				DrawOrigin.Y += DrawRect.Height - CutOff;


				if (HighRes)
				{
					DrawRect = new Microsoft.Xna.Framework.Rectangle(683, 0,341, 304);

					SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.CentreBottom);

					DrawOrigin.Y += DrawRect.Height - 276;
				}

			}
			else
			{
				DrawRect = new Microsoft.Xna.Framework.Rectangle(0, 883, 185, 141);

				if (HighRes)
				{
					DrawRect = new Microsoft.Xna.Framework.Rectangle(160, 0, 314, 276);
				}

				SetDrawOriginToPoint(GalvoVio.DrawOriginPosition.CentreBottom);

			}

			
		}

		public void SetLocked()
		{

			SetAlpha(0.15f);
		}

		public void DrawPartyIcon(Microsoft.Xna.Framework.Vector2 Offset,Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch)
		{
			Draw(spritebatch, AssetContainer.TitleScreen_CC, Offset);
		}

		public void SetPositionsOnRotateForTitleSCreen()
		{
			// Starting from BaseScale keeps repeated rotations from compounding; in landscape,
			// base 1.25 with a multiplier of 1 gives 0.75.
			scale = BaseScale;
			if (GalvoVio.Orientation.IsLandscape)
			{
				scale *= 0.6f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
			}

		}
		public void SetPositionsOnRotate()
		{
			scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale,false);
			
		}
	}
}
