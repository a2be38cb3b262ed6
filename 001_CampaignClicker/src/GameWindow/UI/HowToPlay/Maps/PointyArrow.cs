/*
 * Places a bouncing arrow over the top centre of a map piece. SetCOntention records the piece's
 * draw origin with X negated, and its top centre as (width / 2, -height), keeping a base copy.
 * SetPositionsOnRotate rebuilds the scaled copy and Scale from that base. The draw position is
 * Offset + (DrawOriginPos + LocationOfLand) × Scale. A 40 × 30 piece with origin (10, 5) gives
 * (-10, 5) + (20, -30) = (10, -25) before scaling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow.OptionsMenu;
using CampaignClicker.UIWindow.UI_SizeStuff;
using CampaignClicker.GenericUI;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class PointyArrow
    {
        GenericUI.BouncingArrow bouncingarrow;

        public PointyArrow()
        {
            bouncingarrow = new GenericUI.BouncingArrow();
        }

        Vector2 LocationOfLandBase;
        Vector2 LocationOfLand;
        float Scale;
        Vector2 DrawOriginPos;

        /// <summary>
        /// SetPositionsOnRotate must follow this call, because only that method copies the base
        /// into LocationOfLand and sets Scale.
        /// </summary>
        public void SetCOntention(Vector2 DrawOrigin, Rectangle DrawRect)
        {
            DrawOriginPos.X = -DrawOrigin.X;
            DrawOriginPos.Y = DrawOrigin.Y;

            // Moving to top center of the land
            LocationOfLand.X = DrawRect.Width;
            LocationOfLand.X *= 0.5f;
            LocationOfLand.Y = -DrawRect.Height;

            LocationOfLandBase = LocationOfLand;
        }

        public void UpdatePointyArrow(float DeltaTime)
        {
            bouncingarrow.UpdateBouncingArrow(DeltaTime);
        }

        public void DrawPointyArrow(Vector2 Offset, float MasterAlpha)
        {
            // The arrow goes on the top-layer sprite batch so it draws above the map piece.
            bouncingarrow.DrawBouncingArrow(AssetContainer.pointspritebatchTopLayer, Offset + (DrawOriginPos + LocationOfLand) * Scale, 1f * MasterAlpha, false);
        }
            
        public void SetPositionsOnRotate()
        {
            // Starting again from the stored base keeps the vertical scaling from compounding
            // across rotations.
            LocationOfLand = LocationOfLandBase;
            LocationOfLand.Y *= 1f * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            // Uses the same scale as the map pieces, so the arrow stays on its piece at any
            // orientation.
            Scale = OrientationMath.GetScaleToMatchRotation(MapBG.BaseScaleForMapPiece, false);
            bouncingarrow.SetPositionsOnRotate();
        }
    }
}
