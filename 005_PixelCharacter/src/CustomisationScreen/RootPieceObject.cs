using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Graphics;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// this is the individual lego type blocks you can tap on to decide which piece domain you want to edit.
    /// The size of the block always stays the same, it's sterilised. It's the icon on the block that changes to indicate what it is.
    /// </summary>
    class RootPieceObject : GameObject
    {
        GameObject middleFrame, foreFrame;
        GameObject piece;
        public RootPieceObject(RootPieceType pieceType)
        {            
            // The 1x1 source rect means scale alone sets the block's size, which is why the block
            // size never changes. Both frames copy this rect so all three layers match.
            DrawRect = new Rectangle(1, 1, 1, 1);
            middleFrame = new GameObject() { DrawRect = DrawRect };
            foreFrame = new GameObject() { DrawRect = DrawRect };

            // The layers are coloured gray, white, gray and drawn at 100%, 90% and 80% of scale,
            // so they stack into a gray border, a white ring and a gray face.
            SetAllColours(Color.DimGray.R / 255f, Color.DimGray.G / 255f, Color.DimGray.B / 255f);
            middleFrame.SetAllColours(1, 1, 1);
            foreFrame.SetAllColours(Color.DimGray.R / 255f, Color.DimGray.G / 255f, Color.DimGray.B / 255f);

            piece = new GameObject();
            switch(pieceType)
            {
                case RootPieceType.HEAD:
                    piece.DrawRect = new Rectangle(74, 453, 11, 8);
                    break;
                case RootPieceType.BODY:
                    piece.DrawRect = new Rectangle(86, 453, 9, 2);
                    break;
                // There is no default case, so any other type, such as NONE, leaves piece with a
                // default DrawRect.
                case RootPieceType.FEET:
                    piece.DrawRect = new Rectangle(86, 456, 9, 3);
                    break;

            }
            // All four layers are drawn at the same vLocation, so centring every origin keeps them
            // concentric.
            SetDrawOriginToCentre();
            middleFrame.SetDrawOriginToCentre();
            foreFrame.SetDrawOriginToCentre();
            piece.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Set the object as NOT currently tapped/picked. used in loading up previously picked pieces
        /// </summary>
        public void SetAsNotTapped()
        {
            // Restores the dim gray face given in the constructor.
            foreFrame.SetAllColours(Color.DimGray.R / 255f, Color.DimGray.G / 255f, Color.DimGray.B / 255f);
        }

        /// <summary>
        /// Set the object as tapped/picked. used in loading up previously picked pieces
        /// </summary>
        public void SetAsTapped()
        {
            foreFrame.SetAllColours(CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z);
        }

        /// <summary>
        /// Returns true on any frame where the first tap lands inside the block, and lights its
        /// face with mainColour. Clearing the other blocks is left to the caller.
        /// </summary>
        public bool UpdateRootPieceObject(float deltaTime, TouchInput touchInput)
        {
            bool hasBeenTapped = false;
            UpdateColours(deltaTime);
            middleFrame.UpdateColours(deltaTime);
            foreFrame.UpdateColours(deltaTime);
            piece.UpdateColours(deltaTime);

            if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, touchInput.MultiTouchTapArray[0]))
            {
                foreFrame.SetAllColours(CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z);
                hasBeenTapped = true;
            }           

            return hasBeenTapped;
        }

        public void DrawRootPieceObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + offset, scale * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
            middleFrame.Draw(pointspritebatch, SpriteSheet, vLocation + offset, (scale * 0.9f) * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
            foreFrame.Draw(pointspritebatch, SpriteSheet, vLocation + offset, (scale * 0.8f) * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
            // The icon is drawn from HUDCommon at a fixed 6x, whatever the block's scale.
            piece.Draw(pointspritebatch, HUDCommon, vLocation + offset, 6f * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
        }
    }//end of class
}//end of namespace
