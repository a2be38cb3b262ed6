/*
 * Draws the price label under a purchase tile and, for the two one-time offer types, two
 * hard-coded promotional lines above it. The price string is read once from Game1.costHolder.Costs
 * at construction, indexed by the purchase type's integer value, so costs must already be checked
 * at that point. RemainingString is a helper object whose position, scale and colour are used for
 * the promotional lines. SetPositionOnRotate resets all scales and offsets for the current
 * orientation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using CampaignClicker.Iap;
using GalvoVio.Rendering;
using CampaignClicker.Objectives;
using CampaignClicker.GenericUI;
using CampaignClicker.PlayerDir;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class IAPIconText : GameObject
    {
        float baseScale;
        string Cost;
        string TimeRemeiing;
        /// <summary>
        /// Never drawn as a sprite; only its vLocation, scale and colour are read when drawing the
        /// promotional text.
        /// </summary>
        GameObject RemainingString;
        /// <summary>
        /// Vertical step from the first promotional line to the second, set to (0,25).
        /// </summary>
        Vector2 Extra;

        bool IsSpecial;

        Vector2 SpecialOffset;

        public IAPIconText(Player player,IAPType iaptype)
        {
            IsSpecial = false;
            RemainingString = new GameObject();
            baseScale = 3;
            // For example, a type whose enum value is 5 reads Costs[5].
            Cost = Game1.costHolder.Costs[(int)iaptype];

            // Only the two offer types draw promotional lines and get the landscape price shift.
            if (iaptype == IAPType.Offer_T10_NBP)
            {
                IsSpecial = true;
            }
            else if (iaptype == IAPType.Offer_T10_NBP2)
            {
                IsSpecial = true;
            }

            TimeRemeiing = " ";

            
            SetAllColours(ColourData.MainGreen);
        }

        public void UpdateIAPIconText(Player player, float DeltaTime)
        {
            // Rebuilt on every update, because the remaining time changes.
            TimeRemeiing = "OFFER EXPIRES AFTER "+player.vtimer.GetTimeUntilEndOfDay();
        }

        public void DrawIAPIconText(Vector2 Offset, SpriteBatch spritebatch)
        {
            if (IsSpecial)
            {
                // The wording follows the vote timer's current offer type, matching the picture
                // choice in IAPIconImage.
                if (VoteTimer.offertype == OneTimeOfferType.Eagle)
                {
                    TextFunctions.DrawJustifiedText("SAVE 50% ON 10 MULTIPLIERS", RemainingString.scale * 0.9f * FlagSettings.TextSizeMultiplierForLandscapePlatforms, RemainingString.vLocation + Offset, RemainingString.GetColour(), fAlpha, AssetContainer.MainFont, spritebatch);
                    TextFunctions.DrawJustifiedText("+ EXCLUSIVE FREEDOM EAGLE!", RemainingString.scale * 0.9f * FlagSettings.TextSizeMultiplierForLandscapePlatforms, RemainingString.vLocation + Offset + Extra, RemainingString.GetColour(), fAlpha, AssetContainer.MainFont, spritebatch);
                }
                else
                {
                    TextFunctions.DrawJustifiedText("SAVE UP TO 50% ON 10 MULTIPLIERS!", RemainingString.scale*0.9f*FlagSettings.TextSizeMultiplierForLandscapePlatforms, RemainingString.vLocation + Offset, RemainingString.GetColour(), fAlpha, AssetContainer.MainFont, spritebatch);
                    TextFunctions.DrawJustifiedText("+EXCLUSIVE PLAYABLE PALIN & CLINTON", RemainingString.scale * 0.9f * FlagSettings.TextSizeMultiplierForLandscapePlatforms, RemainingString.vLocation + Offset+Extra, RemainingString.GetColour(), fAlpha, AssetContainer.MainFont, spritebatch);
                }
            }

            // The price is drawn at its own vLocation plus SpecialOffset, with the main scale
            // rather than RemainingString's scale.
            TextFunctions.DrawJustifiedText(Cost, scale * FlagSettings.TextSizeMultiplierForLandscapePlatforms, vLocation + Offset + SpecialOffset, GetColour(), fAlpha, AssetContainer.MainFont, spritebatch);
        }

        public void SetPositionOnRotate()
        {
            // Reset so the landscape shift is not kept after rotating back to portrait.
            SpecialOffset = Vector2.Zero;
            RemainingString.vLocation = new Vector2(0, -100);
            Extra = new Vector2(0, 25);
            // In portrait the promotional scale follows rotation and the portrait width reduction.
            RemainingString.scale = OrientationMath.GetScaleToMatchRotation(5, false)*Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            RemainingString.SetAllColours(1, 1, 1);

            scale = OrientationMath.GetScaleToMatchRotation(2.5f, false);
            vLocation = new Vector2(0, 45);

            if (Orientation.IsLandscape)
            {
                // Landscape replaces the promotional scale with a fixed 4 and lifts the lines from
                // -100 to -110.
                RemainingString.scale = 4;
                RemainingString.vLocation = new Vector2(0, -110);

                

                if (IsSpecial)
                {
                    // Lifts the price of an offer tile, for example by 48 when the upward
                    // multiplier is 1.2.
                    SpecialOffset.Y = -40*Galvovio.ScreenRatioUpwardsMultiplier.Y;
                }
            }
        }
    }
}
