/*
 * Half-screen faction-coloured backdrop made by stretching the white pixel to 512 by 768.
 */
namespace CampaignClicker.MainCandidateSelect
{
	class PnaelBackGround:GalvoVio.GameObject
	{
		Microsoft.Xna.Framework.Vector2 VScale;
		public PnaelBackGround(Faction faction)
		{
			SetAllColours(CampaignClicker.GenericUI.ColourData.GetFactionColour(faction));
			DrawRect = Game1.WHitePixelRect;

			//right 
			if(faction == Faction.Republican_Trump_Right)
			{
				// Moving the origin to (1,0) with x at 1024 anchors the Republican backdrop at the
				// screen's right edge, so it extends to the left.
				DrawOrigin = new Microsoft.Xna.Framework.Vector2(1,0);
				vLocation.X = 1024;
			}

			VScale = new Microsoft.Xna.Framework.Vector2(1024/2f, 768);


		}
		public void SetLocked()
		{
			// Darkens the tint to 30%; each call multiplies again.
			float Multiplier = 0.3f;
			fRed *= Multiplier;
			fGreen *= Multiplier;
			fBlue *= Multiplier;

		}
		public void DrawPnaelBackGround(Microsoft.Xna.Framework.Vector2 Offset)
			{
			Draw(AssetContainer.spriteBatchTopLayer, AssetContainer.SpriteSheet, Offset, VScale);
		}

	}
}
