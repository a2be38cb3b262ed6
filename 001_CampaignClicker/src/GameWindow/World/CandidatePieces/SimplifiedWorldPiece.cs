/*
 * A static sprite from the people sheet, drawn with the world offset, that updates its colour over
 * time and rescales for the screen orientation. CandidatePiecesManager keeps lists of these for
 * each layer and drives their update, draw and rescaling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using GalvoVio;

using SpringFramework;
namespace CampaignClicker.GameWindow.World.CandidatePieces
{
    class SimplifiedWorldPiece : GalvoVio.GameObject
    {
        bool IsSky;
        public bool WillWorldOffsetDraw;
       
        public SimplifiedWorldPiece() : base()
        {
            WillWorldOffsetDraw = false;
            IsSky = false;

            // Each piece gets its own random value between 1 and 4 for SetAlpha, and its scale is
            // computed once at creation.
            this.SetAlpha(false, MathStuff.getRandomFloat(1, 4, Game1.Rnd), 0, 1);
            SetPositionsOnRotate();
        }

        /// <summary>
        /// Sky pieces put their origin at half the source width.
        /// </summary>
        public void SetAsSky()
        {
            IsSky = true;

            DrawOrigin.X = DrawRect.Width;
            DrawOrigin.X *= 0.5f;
        }

        public void UpdateDrawSimplifiedWorldPiece(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawSimplifiedWorldPiece()
        {
            if (!IsSky)
            {
                WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet);
            }
            else
            {
                // Stretches the sky horizontally to 1024 units, so a 256-wide source gives an X
                // scale of 4, while Y keeps the orientation scale.
                WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.PeopleSheet, vLocation, new Vector2(1024 / DrawRect.Width, scale), 0);
            }
        }
        
        public void SetPositionsOnRotate()
        {
            scale = SceneData.PixelScale;

            if (IsSky)
            {
                DrawOrigin.X = DrawRect.Width;
                DrawOrigin.X *= 0.5f;
            }

           scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale, false);
        }
    }
}
