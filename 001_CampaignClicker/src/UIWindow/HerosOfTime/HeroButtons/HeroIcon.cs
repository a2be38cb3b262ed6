/*
 * Draws a hero's portrait from the people sheet, anchored at its left centre, and places it inside
 * a button of the given size. Repositioning also sets the static TextOffset, which every instance
 * shares, so it holds the value from whichever icon was positioned last.
 */
using CampaignClicker.HeroesOfTime.HeroesOfTimeCharacters;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
namespace CampaignClicker.UIWindow.HerosOfTime.HeroButtons
{
    class HeroIcon : GameObject
    {
        Vector2 ButtonSize;

        internal static Vector2 TextOffset;

        public HeroIcon(HeroOfTime  herotype, Vector2 _ButtonSize)
        {
            DrawRect = HeroesOfTimeData.GetHeroPotraitRect(herotype);


            SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            ButtonSize = _ButtonSize;
        }

        public void UpdateHeroIcon(Vector2 Offset)
        {  }
        public void DrawHeroIcon(Vector2 Offset)
        {

            Draw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet, Offset);
      
        
        }

        public void SetPositionsOnRotate_ForHeroOfTimeButton()
        {
            // Base scale is 3 fitted to the rotation, further reduced by
            // ScreenRationReductionMultiplier.Y in landscape.
            scale = OrientationMath.GetScaleToMatchRotation(3);

            if (Orientation.IsLandscape)
            {
                scale *= Galvovio.ScreenRationReductionMultiplier.Y;
            }

            Vector2 NormalSizeForFrame= OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(ButtonSize);

            float Offset = 25;

            if (Orientation.IsLandscape)
            {
                // Landscape starts at the button's left edge, half of 350 scaled, then steps in 25
                // scaled units; the text starts a further 23 scaled units right.
                vLocation = new Vector2(ButtonSize.X * -0.5f * Galvovio.ScreenRationReductionMultiplier.Y,0);

  

                vLocation.X +=  Offset * scale;

                TextOffset.X = vLocation.X + ((Offset-2) * scale);
            }
            else
            {
                // Portrait uses half the rotated frame width as the left edge instead.
                float  TrueOffset = NormalSizeForFrame.X*-0.5f;
                vLocation = new Vector2(TrueOffset,0);
                vLocation.X += Offset * scale;

                TextOffset.X = vLocation.X + ((Offset-2) * scale);
            }
         
        }
    }
}
