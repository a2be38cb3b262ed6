/*
 * Keeps a set of text scale factors snapped so text lands on whole device pixels at the current
 * screen resolution. The values start at fixed defaults and are recalculated by SetPixelSizes,
 * which UpdateEveryFrame and UpdatePixelSize call only on a frame where Orientation reports a
 * rotation flip; on other frames they keep their last values. ComputeResolutionSnappedPixelScale
 * applies the same snapping to any single scale on demand.
 */
using System;
using CampaignClicker;
using GalvoVio.Rendering;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Text;

namespace CampaignClicker
{
    class SnappedPixelScale
    {
        internal static float TextScaleThree = 3f;
        internal static float TextScaleFour = 4f;
        internal static float TextScaleFive = 5f;
        internal static float TextScaleSix = 6f;
        internal static float TextScaleTwo = 2f;
        internal static float TextScaleOne = 2f;
        internal static float TextScaleOne_CanGoSubPixelForBiggerFonts = 2f;
        internal static void UpdateEveryFrame()
        {
            if (Orientation.RotationFlippedThisFrame == true)
            {
                SetPixelSizes();
            }
        }
        internal static void UpdatePixelSize()
        {
            if (Orientation.RotationFlippedThisFrame == true)
            {
                SetPixelSizes();
            }
        }
        internal static void SetPixelSizes()
        {
            float WidthRatio = GalvoVio.Game1.ScreenResolution.X / Galvovio.ReferenceScreenRes.X;
            // Each scale s becomes round(s × current/reference) × reference/current, a whole
            // number of device pixels per reference pixel: with a current width 1.25 times the
            // reference, 3 becomes round(3.75) = 4, then 4 × 0.8 = 3.2.
            TextScaleThree = (float)Math.Round(3f * WidthRatio) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
            TextScaleFour = (float)Math.Round(4f * WidthRatio) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
            TextScaleFive = (float)Math.Round(5f * WidthRatio) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
            TextScaleSix = (float)Math.Round(6f * WidthRatio) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
            TextScaleTwo = (float)Math.Round(2f * WidthRatio) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
            TextScaleOne = (float)Math.Round(1f * WidthRatio) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);


            if (Orientation.IsLandscape == false)
            {
                // In portrait the pixel count is also multiplied by the X of the orientation
                // scaler before rounding, and these values replace the ones just computed.
                float Scaler = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(Vector2.One, true, false, true).X;
                 TextScaleTwo = (float)Math.Round(2f * WidthRatio * Scaler) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);

                 TextScaleThree = (float)Math.Round(3f * WidthRatio * Scaler) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
                 TextScaleFour = (float)Math.Round(4f * WidthRatio * Scaler) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
                 TextScaleFive = (float)Math.Round(5f * WidthRatio * Scaler) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
                 TextScaleSix = (float)Math.Round(6f * WidthRatio * Scaler) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
                 TextScaleOne = (float)Math.Round(1f * WidthRatio * Scaler) * (Galvovio.ReferenceScreenRes.X / GalvoVio.Game1.ScreenResolution.X);
            }
            if (Orientation.IsLandscape == true)
            {
                // The sub-pixel variant equals TextScaleOne but drops to half of it on small
                // screens: below 800 pixels wide in landscape, below 600 high in portrait.
                TextScaleOne_CanGoSubPixelForBiggerFonts = TextScaleOne;
                if (GalvoVio.Game1.ScreenResolution.X < 800)
                {
                    TextScaleOne_CanGoSubPixelForBiggerFonts = TextScaleOne*.5f;
                }
            }
            else
            {
                TextScaleOne_CanGoSubPixelForBiggerFonts = TextScaleOne;
                if (GalvoVio.Game1.ScreenResolution.Y < 600)
                {
                    TextScaleOne_CanGoSubPixelForBiggerFonts = TextScaleOne * .5f;
                }
            }

        }
        internal static float ComputeResolutionSnappedPixelScale(float _scale)
        {

            float PreCalcScale = _scale;
            float ScaleSizeRef = Galvovio.ReferenceScreenRes.X;
            float ScaleSizeCur = GalvoVio.Game1.ScreenResolution.X;
            // In portrait the screen's height is compared with the reference width, otherwise
            // width with width; the rounding and inverse factor match SetPixelSizes.
            if (Orientation.IsLandscape == false)
            {
                ScaleSizeRef = Galvovio.ReferenceScreenRes.X;
                ScaleSizeCur = GalvoVio.Game1.ScreenResolution.Y;
            }
            return (float)Math.Round(PreCalcScale * (ScaleSizeCur / ScaleSizeRef)) * (ScaleSizeRef / ScaleSizeCur);
        }
    }
}
