/*
 * Draws a building's icon on its button, dimmed while the player can't afford the building. It
 * also publishes the static TextOffset that the button text uses to sit to the right of the icon.
 * The constructor takes the icon rect from the building data, keeps it as BaseIconRect, lays the
 * icon out and sets its starting colours. Appear swaps in a fixed placeholder rect, and
 * BecomeKnown restores the real icon with an alpha fade. The static Gobjectt white-pixel overlay
 * is shared by all icons and drawn over one while its info area is hovered.
 */
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using CampaignClicker.Localization.Languages;
using CampaignClicker.Localization;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.UIWindow.Buildings;
using GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.Buildings.BuildingButtons
{
    class BuildingButtonIcon : GameObject
    {
        Vector2 ButtonSize;
        /// <summary>
        /// Static and rewritten by every icon's SetPositionOnRotate, so all texts read the value
        /// from the most recent icon layout.
        /// </summary>
        internal static Vector2 TextOffset;
        Rectangle BaseIconRect;

        public BuildingButtonIcon(BuildingType building, Vector2 _ButtonSize, BuildingButtonAffordabilityManager affordabilitymanager)
        {
            ButtonSize = _ButtonSize;

            DrawRect = BuildingData.BuildingData.buildingentries[(int)building].IconRact;
            BaseIconRect = DrawRect;
            SetDrawOriginToCentre();
            SetPositionOnRotate();

            SetColoursForAffordability(affordabilitymanager);

            // Each constructor replaces the shared overlay, so the last icon built owns the
            // instance that every icon draws.
            Gobjectt = new GameObject();
            Gobjectt.DrawRect = Game1.WHitePixelRect;
            Gobjectt.SetDrawOriginToCentre();
            Gobjectt.fAlpha = 0.8f;
        }
        internal static GameObject Gobjectt;

        public void Appear(bool Instant)
        {
            // Shows a fixed 32x32 sheet region in place of the building icon until BecomeKnown
            // restores BaseIconRect.
            DrawRect = new Rectangle(168, 3, 32, 32);
        }

        public void BecomeKnown(bool Instant, BuildingButtonAffordabilityManager affordabilitymanager)
        {
            float SpeedOAppearance = 0.1f;
            if (Instant)
            {
                SpeedOAppearance = 0;
            }
            DrawRect = BaseIconRect;
            SetAlpha(true, SpeedOAppearance, 0, 1);

            SetColoursForAffordability(affordabilitymanager);

        }

        public void UpdateBuildingButtonIcon(float DeltaTime, BuildingButtonAffordabilityManager affordabilitymanager, bool IsLocked)
        {
            // Colour targets change only on the frame affordability flips, and not while the
            // button is locked. UpdateColours still runs every frame so any fade in progress
            // finishes.
            if (!IsLocked && affordabilitymanager.FlippedCanAffordThisFrame)
            {
                SetColoursForAffordability(affordabilitymanager);
            }
            UpdateColours(DeltaTime);
        }

        private void SetColoursForAffordability(BuildingButtonAffordabilityManager affordabilitymanager)
        {
            if (!affordabilitymanager.CanAfford)
            {
                // Unaffordable fades over 0.1 to 0.3 grey and 0.6 alpha. Affordable fades back to
                // white and full alpha.
                SetColours(true, 0.1f, 1, 1, 1, 0.3f, 0.3f, 0.3f);
                SetAlpha(true, 0.1f, 1, 0.6f);
            }
            else
            {
                SetColours(true, 0.1f, 1, 1, 1, 1, 1, 1);
                SetAlpha(true, 0.1f, 1, 1);
            }
        }

        public void DrawBuildingButtonIcon(Vector2 Offset, bool MouseIsOverInfoBit)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, Offset);
            if (MouseIsOverInfoBit)
            {
                Gobjectt.vLocation = this.vLocation;
                Gobjectt.fAlpha = 0.5f;
                // The overlay is one white pixel, so scaling it by the icon's drawn width makes a
                // square as wide as the icon.
                Gobjectt.scale = (DrawRect.Width * scale);
                Gobjectt.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset);
            }
        }

        public void SetPositionOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(2, false);
            if (Orientation.IsLandscape)
            {
                scale *= Galvovio.ScreenRationReductionMultiplier.Y;
            }

            Vector2 ParentButtonReducedSize = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(ButtonSize, true, false);

            SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);

            // The icon is left-anchored 25 scaled units in from the button's left edge, and the
            // text starts 23 scaled units further right. Example: in portrait with a reduced width
            // of 400 at scale 2, the icon X = -200 + 50 = -150 and TextOffset.X = -150 + 46 =
            // -104.
            float ExtraOffset = 25;
            if (Orientation.IsLandscape)
            {
                vLocation = new Vector2(ButtonSize.X * -0.5f * Galvovio.ScreenRationReductionMultiplier.Y, 0);
                vLocation.X += ExtraOffset * scale;
                TextOffset.X = vLocation.X + ((ExtraOffset-2) * scale);
            }
            else
            {
                float Newx = ParentButtonReducedSize.X * -0.5f;
                vLocation = new Vector2(Newx, 0);
                vLocation.X += ExtraOffset * scale;
                TextOffset.X = vLocation.X + ((ExtraOffset-2) * scale);
            }
        }
    }
}
