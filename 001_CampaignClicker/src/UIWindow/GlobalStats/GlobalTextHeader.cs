/*
 * Draws the global stats header text in the shared brown colour, at a place and scale set by
 * SetPositionsOnRotate. In landscape it draws two stacked lines, and in portrait one.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.UIWindow.GlobalStats
{
    class GlobalTextHeader : GameObject
    {
        GalvoVio.Lerp.PopLerper poplerper;



        public GlobalTextHeader()
            : base()
        {
           
            SetAllColours(GenericUI.ColourData.GlobalBrown);

            poplerper = new GalvoVio.Lerp.PopLerper(0, 1.5f, 1, 0.4f, 0.2f);

        }

        public void UpdateTextHeader(float DeltaTime)
        {
            poplerper.OnUpdate(DeltaTime);
        }

        public void DrawTextHeader(Vector2 Offset)
        {


            if (Orientation.IsLandscape)
            {
                // In landscape the text is further scaled by ScreenRationReductionMultiplier.Y,
                // and the second line sits 65 units below the first.
                TextFunctions.DrawJustifiedText("GLOBAL", scale * Game1.GiilsMult * Galvovio.ScreenRationReductionMultiplier.Y, vLocation + Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch, false);

                TextFunctions.DrawJustifiedText("LANDSLIDES", scale * Game1.GiilsMult * Galvovio.ScreenRationReductionMultiplier.Y, vLocation + Offset+new Vector2(0,65), GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch, false);
                return;
            }
            TextFunctions.DrawJustifiedText("TOTAL GLOBAL LANDSLIDE VICTORIES", scale * Game1.GiilsMult, vLocation + Offset, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatch, false);

        }

        public void SetPositionsOnRotate()
        {

            scale = 1;
            // With scale 1 the portrait header sits at (512, 818).
            vLocation = new Vector2(512, 768 + scale * 50);
            if (Orientation.IsLandscape)
            {
                // In landscape the x is minus half of GlobalRanks_Pos.X and the y is a fixed 60.
                vLocation = new Vector2((MobileUIHeightManager.GlobalRanks_Pos.X * -0.5f), 60f);
            }
        }
    }
}
