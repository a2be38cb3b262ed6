/*
 * Title banner for the active special: a caption drawn over a translucent black bar, both faded in
 * at game start and out at game end. StartNewGame picks the caption and base text size for the
 * special, and the rotate method derives the drawn size from that base.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.UI.Specials;
using Objects = GalvoVio.Objects;

namespace CampaignClicker.AdvertGames
{
    class advertgameheading : GameObject
    {
        string Text;

        GameObject BlackBar;

        Vector2 BlackBarScale;

        float BaseScale;
        public advertgameheading()
        {
            BlackBar = new GameObject();
            // A black white-pixel rect stretched by BlackBarScale becomes a 1024 by 50 bar behind
            // the text.
            BlackBar.SetAllColours(0,0,0);
            BlackBar.DrawRect = Game1.WHitePixelRect;
            BlackBar.SetDrawOriginToCentre();

            Text = "DESTROY THE NATIONAL DEBT";

            this.vLocation = new Vector2(512, 100);
            BlackBarScale = new Vector2(1024, 50);
        }

        public void StartNewGame(SpecialType specialtype)
        {

            this.SetAlpha(false, 0.3f, 0f, 1f);

            SetPositionsOnRotate();

            // The bar fades in only to 0.7, leaving the scene partly visible behind it.
            BlackBar.SetAlpha(false, 0.3f, 0f, 0.7f);

            if (specialtype == SpecialType.InvestInEducation)
            {
                Text = "INVEST IN EDUCATION";
                BaseScale = 10;
            }
            else if (specialtype == SpecialType.Explosion_Debt)
            {
                Text = "DESTROY THE NATIONAL DEBT";
                BaseScale = 8;
            }
            else if (specialtype == SpecialType.Destroy_Unemployment)
            {
                Text = "CREATE JOBS";
                BaseScale = 10;
            }
            else if (specialtype == SpecialType.EagleActive)
            {
                Text = "THE EAGLE OF FREEDOM!";
                BaseScale = 10;
            }

            // Runs again because the earlier call happens before BaseScale is set for this
            // special.
            SetPositionsOnRotate();
        }

        public void EndGame()
        {
            this.SetAlpha(false, 0.3f, 1f, 0f);

            BlackBar.SetAlpha(false, 0.3f, 1f, 0f);
        }


        public void Updateadvertgameheading(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
            BlackBar.UpdateColours(DeltaTime);
        }

        public void Drawadvertgameheading()
        {

            BlackBar.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation, this.BlackBarScale);


            // The flashing value drives only 20% of the alpha: at fAlpha 1, a flash alpha of 0
            // gives 0.8 and a flash alpha of 1 gives 1.
            TextFunctions.DrawJustifiedText(Text,
                 scale, this.vLocation, this.GetColour(), fAlpha * 0.8f + fAlpha * Objects.FlashingAlpha.Medium.fAlpha * 0.2f, AssetContainer.MainFont, AssetContainer.pointspritebatch,
                 false, false);
        }

        public void SetPositionsOnRotate()
        {
            if (Orientation.IsLandscape == true)
            {
                // Landscape uses 60% of the base, so 10 becomes 6.
                scale = BaseScale * 0.6f;
            }
            else
            {
                scale = BaseScale;
            }


        }
    }
}
