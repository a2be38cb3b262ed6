/*
 * Draws a balloon's string as a stretched one-pixel sprite hanging below the balloon. SpawnNew
 * picks a random length and resets the colour. PopBalloon starts a fast fade that
 * UpdateBalloonstring advances. The rotated length in StringLength tells Ballon where to hang the
 * chest.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.GameWindow.SpecialBalloons.Balloons
{
    class Balloonstring : GameObject
    {
        Vector2 vScale;
        /// <summary>
        /// Unrotated string length; only Y is used.
        /// </summary>
        Vector2 PrivateLength;

        public Vector2 StringLength;
        public Balloonstring()
        {
            // Left-centred origin on a single pixel, so the scaled line grows from the balloon's
            // position.
            DrawRect = new Rectangle(0, 0, 1, 1);
            SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
        }

        public void SpawnNew()
        {
            // Random length from 40 to 119; Random.Next excludes 120.
            PrivateLength.Y = Game1.Rnd.Next(40,120);
            SetAllColours(new Vector3(.9f,.9f,.9f));
            SetAlpha(1);
            SetPositionsOnRotate();
        }

        public void PopBalloon() 
        {
            SetAlpha(true, .1f, 1,0);

        }

        public void UpdateBalloonstring(float DeltaTime) 
        {
            UpdateColours(DeltaTime);
        }

        public void DrawBalloonString(Vector2 BalloonPosition) 
        {
            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, BalloonPosition ,vScale,0);
        }

        /// <summary>
        /// Must run after the length changes, because vScale and StringLength are both derived from
        /// PrivateLength.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            vScale = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(3, PrivateLength.Y), false, true, true);
            StringLength.Y = GalvoVio.Rendering.OrientationMath.GetVerticalDifferenceBetweenTwoObjects(PrivateLength.Y, false);
        }
    }
}
