/*
 * Draws a sprite that bobs along one axis around a centre point supplied at draw time.
 * UpdateBouncingArrow advances a sine oscillator into YOffset each frame. SetPositionsOnRotate
 * sets the swing size and scale for the current orientation. DrawBouncingArrow adds YOffset times
 * that swing size to the centre, either horizontally or vertically.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using static CampaignClicker.GameWindow.World.SceneData;

namespace CampaignClicker.GenericUI
{
    class BouncingArrow : GameObject
    {
        float Timer;
        float YOffset;
        /// <summary>
        /// Swing amplitude multiplier. It stays at the float default of zero until
        /// SetPositionsOnRotate runs, so the arrow does not move before then.
        /// </summary>
        float YMult;
        public BouncingArrow()
        {
            this.scale = PixelScale;
            vLocation = new Vector2(0, 180);
            DrawRect = new Rectangle(450, 640, 13, 8);
            SetDrawOriginToCentre();

        }

        public void UpdateBouncingArrow(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            // Timer is passed by ref and carries the oscillator's phase from one frame to the
            // next.
            YOffset = GalvoVio.SinOscillator.OscillateWithSin(ref Timer, 1f, DeltaTime);
        }

        public void DrawBouncingArrow(SpriteBatch pointspritebatch,Vector2 CenterOfBox, float BoxAlpha, bool IsSideWays)
        {
            Vector2 PositionToDrawAt;

            if (IsSideWays)
            {
                PositionToDrawAt = new Vector2(YOffset * YMult,0);
            }
            else
            {
                PositionToDrawAt = new Vector2(0, YOffset * YMult);
            }
            Draw(pointspritebatch, AssetContainer.TitleScreen_CC, CenterOfBox + PositionToDrawAt);
           
        }

        public void SetPositionsOnRotate()
        {
            YMult = 10;
            // Portrait halves the swing: a YOffset of 1 moves the arrow 10 units in landscape and
            // 5 in portrait.
            if (!Orientation.IsLandscape)
            {
                YMult = 5;
            }
            this.scale = OrientationMath.GetScaleToMatchRotation(PixelScale);
        }


    }
}
