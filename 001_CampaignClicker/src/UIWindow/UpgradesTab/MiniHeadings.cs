/*
 * Draws the two text headings of the upgrades tab: one over the unbought grid and, while
 * ShowingAlreadyPurchasedUpgrades is true, one over the bought grid. SetPositionsOnRotate gives
 * both headings the same local position, derived from the orientation and the first heading's
 * measured text height. DrawMiniHeadings separates them by adding the different top and bottom
 * origins that HolderForGrids supplies.
 */
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Microsoft.Xna.Framework;

namespace CampaignClicker.UIWindow.UpgradesTab
{
    class MiniHeadings
    {
        GameObject HeadingOne;

        string HeadingOneText;
        string HeadingTwoText;

        GameObject HeadingTwo_PurchasedItems;

        public bool ShowingAlreadyPurchasedUpgrades;

        public MiniHeadings()
        {
            HeadingOne = new GameObject();
            HeadingTwo_PurchasedItems = new GameObject();


            HeadingOneText = "AVAILABLE";
            HeadingTwoText = "PURCHASED";


            // Starts true, so the bought grid and its heading are shown; HolderForGrids reads this
            // for layout, input and drawing.
            ShowingAlreadyPurchasedUpgrades = true;
        }


        public void DrawMiniHeadings(Vector2 OriginTop, Vector2 OriginBottom, Vector2 HeadingOffset, bool HasPurchaseAllUpgrades)
        {



            // Portrait adds the heading gap passed by the caller; landscape instead lifts both
            // headings by a fixed 15 units.
            if (GalvoVio.Orientation.IsLandscape == false)
            {
                OriginTop += HeadingOffset;
                OriginBottom += HeadingOffset;
            }
            else
            {
                OriginTop.Y -= 15f;
                OriginBottom.Y -= 15f;
            }



            // The text change persists in this instance. HolderForGrids creates a new MiniHeadings
            // on each refresh, which restores the original text. Landscape uses the shorter text.
            if(HasPurchaseAllUpgrades == true)
            {
                HeadingOneText = "ALL UPGRADES PURCHASED";
                if(GalvoVio.Orientation.IsLandscape)
                {
                    HeadingOneText = "COMPLETE";
                }
            }



            float invert = 1f;
            // Landscape text is scaled by the portrait reduction ratio; portrait draws at the base
            // scale.
            if (GalvoVio.Orientation.IsLandscape)
            {
                 invert = Galvovio.Portrait_ScreenRationReductionMultiplier.Y;
            }



            GalvoVio.TextFunctions.DrawTextWithDropShadow(HeadingOneText, SnappedPixelScale.TextScaleFour * invert,
                HeadingOne.vLocation + OriginTop, HeadingOne.GetColour(), HeadingOne.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);

            if (ShowingAlreadyPurchasedUpgrades == true)
            {
                GalvoVio.TextFunctions.DrawTextWithDropShadow(HeadingTwoText, SnappedPixelScale.TextScaleFour * invert,
                    HeadingTwo_PurchasedItems.vLocation + OriginBottom, HeadingTwo_PurchasedItems.GetColour(),
                    HeadingOne.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
            }
            
        }

        public void SetPositionsOnRotate()
        {



            // Only the first heading's text is measured; its height sets the landscape Y for both
            // headings.
            Vector2 temppos = AssetContainer.MainFont.MeasureString(HeadingOneText);

            if (GalvoVio.Orientation.IsLandscape == true)
            {
                // UpperY = text scale × text height × upward ratio × 1.6 × reduction ratio. X is
                // pulled left by UpgradesPos.X and then moved 10 units right.
                float UpperY = (SnappedPixelScale.TextScaleFour * temppos.Y) * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                UpperY *= 1.6f * Galvovio.ScreenRationReductionMultiplier.Y;

                HeadingOne.vLocation = new Vector2(-MobileUIHeightManager.UpgradesPos.X, UpperY);
                HeadingTwo_PurchasedItems.vLocation = new Vector2(-MobileUIHeightManager.UpgradesPos.X, UpperY );

                HeadingOne.vLocation.X += 10f;
                HeadingTwo_PurchasedItems.vLocation.X += 10f;


            }
            else
            {
                // Portrait uses a fixed position 10 units in from the left at Y 768.
                HeadingOne.vLocation = new Vector2(0, 768);
                HeadingTwo_PurchasedItems.vLocation = new Vector2(0, 768);

                HeadingOne.vLocation.X += 10f;
                HeadingTwo_PurchasedItems.vLocation.X += 10f;

            }

        }
    }
}
