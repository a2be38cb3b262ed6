/*
 * A tappable tile for the piece picker. It stacks a grey backing square, a middle frame and a fore
 * frame, each drawn smaller than the last, and puts a costume sprite on top. The constructor reads
 * from the costume data whether the piece at its index is unlocked; locked pieces are dimmed and
 * never report a tap. Each frame the container calls UpdateBoundsAlphaCheck to fade tiles near its
 * edges, then UpdateSelectablePiece to advance colours and the pop animation and hit-test the
 * first tap. DrawSelectablePiece multiplies every layer's scale by the popper's current value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Costumes;
using GalvoVio;
using GalvoVio.Graphics;
using GalvoVio.Input;
using GalvoVio.Lerp;
using System;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// These are the items in the actual selectable piece picker, that you can tap for selecting an item.
    /// </summary>
    class SelectablePiece : GameObject
    {
        GameObject middleFrame, foreFrame;
        GameObject piece;
        PopLerper popper;
        string pieceType;
        int index;
        /// <summary>
        /// Applied to a 1x1 draw rect, this makes the tile 106 units wide and high before screen
        /// scaling.
        /// </summary>
        float frameScale;
        bool isUnlocked = false;
        public SelectablePiece(CharacterPiecesBaseData pieceData, int _indexInList, CostumeData cosData)
        {
            frameScale = 106f;
            index = _indexInList;
            pieceType = pieceData.pieceType;                
            // The backing and both frames stretch a single 1x1 source rect by scale, so their
            // colour comes only from SetAllColours.
            DrawRect = new Rectangle(1, 1, 1, 1);
            SetDrawOriginToCentre();

            middleFrame = new GameObject();
            middleFrame.DrawRect = new Rectangle(1, 1, 1, 1);
            middleFrame.SetDrawOriginToCentre();

            foreFrame = new GameObject();
            foreFrame.DrawRect = new Rectangle(1, 1, 1, 1);
            foreFrame.SetDrawOriginToCentre();

            scale = middleFrame.scale = foreFrame.scale = frameScale;

            piece = new GameObject();
            piece.DrawRect = pieceData.Drawrectangle;
            piece.SetDrawOriginToCentre();
            piece.scale = 3.5f;

            // _indexInList indexes the costume list for this piece type, so it must be a valid
            // position in that list.
            isUnlocked = cosData.GetPiecesFor(pieceData.pieceType)[_indexInList].isUnlocked;

            SetAllColours(Color.DimGray.R / 255f, Color.DimGray.G / 255f, Color.DimGray.B / 255f);
            middleFrame.SetAllColours(1, 1, 1);
            foreFrame.SetAllColours(1, 1, 1);

            // Locked pieces are drawn near-black at 0.3 alpha.
            if(isUnlocked == false)
            {
                piece.SetAllColours(0.1f, 0.1f, 0.1f);
                piece.fAlpha = piece.fTargetAlpha = 0.3f;
            }            

            // This popper gives the scale multiplier before any selection; SetAsCurrentlySelected
            // swaps in a different one.
            popper = new PopLerper(1f, 1f, 1f, 1f, 1f, 0f);
        }
        public int Index
        {
            get { return index; }
        }
        public string PieceType
        {
            get { return pieceType; }
        }
        /// <summary>
        /// Both selection methods change only the middle frame colour, and only for unlocked
        /// pieces.
        /// </summary>
        public void SetAsCurrentlyUnselected()
        {
            if(isUnlocked)
            {
                middleFrame.SetAllColours(1, 1, 1);
            }           
        }

        public void SetAsCurrentlySelected()
        {
            if(isUnlocked)
            {
                middleFrame.SetAllColours(CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z);
                // A fresh PopLerper is built on every call, so the pop restarts each time the tile
                // is selected, even if it was already selected.
                popper = new PopLerper(1f, 1.1f, 1f, 0.4f, 0.2f, 0f);
            }
        }

        /// <summary>
        /// Alpha falls by 0.06 for each unit outside a bound: 10 units past the left bound gives 1
        /// - 10 / 100 * 6 = 0.4, and beyond about 16.7 units the value drops below zero. Inside the
        /// bounds alpha is reset to 1, which also overrides the 0.3 set for locked pieces.
        /// </summary>
        void BoundsAlphaCheck(float leftBound, float rightBound)
        {
            if(vLocation.X < leftBound || vLocation.X > rightBound)
            {
                float val = 0;
                if (vLocation.X < leftBound)
                {
                    val = 1 - Math.Abs(vLocation.X - leftBound) / 100 * 6;                    
                }
                else if (vLocation.X > rightBound)
                {
                    val = 1 - Math.Abs(vLocation.X - rightBound) / 100 * 6;
                }
                fAlpha = fTargetAlpha = val;
                middleFrame.fAlpha = middleFrame.fTargetAlpha = val;
                piece.fAlpha = piece.fTargetAlpha = val;
            }
            else
            {
                fAlpha = fTargetAlpha = 1;
                middleFrame.fAlpha = middleFrame.fTargetAlpha = 1;
                piece.fAlpha = piece.fTargetAlpha = 1;
            }
        }

        public void UpdateBoundsAlphaCheck(float leftBound, float rightBound)
        {
            BoundsAlphaCheck(leftBound, rightBound);
        }
        public bool UpdateSelectablePiece(float deltaTime, TouchInput touchInput)
        {
            UpdateColours(deltaTime);
            middleFrame.UpdateColours(deltaTime);
            piece.UpdateColours(deltaTime);

            popper.OnUpdate(deltaTime);

            bool tapped = false;
            // The hit area is scale times the 1x1 rect, without the popper value or screen
            // multiplier used when drawing. Only the first tap slot is tested.
            tapped = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, touchInput.MultiTouchTapArray[0]);
            // Locked pieces never report a tap.
            if(isUnlocked == false)
            {
                tapped = false;
            }

            return tapped;
        }

        public void DrawSelectablePiece(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {          
            // Layers are drawn back to front at 1, 0.9 and 0.8 of scale, so each frame leaves a
            // border of the one beneath; the sprite comes from CostumeSheet at its own 3.5 scale.
            Draw(pointspritebatch, SpriteSheet, vLocation + offset, (scale * popper.CurrentValue) * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
            middleFrame.Draw(pointspritebatch, SpriteSheet, vLocation + offset, ((scale * 0.9f) * popper.CurrentValue) * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
            foreFrame.Draw(pointspritebatch, SpriteSheet, vLocation + offset, ((scale * 0.8f) * popper.CurrentValue) * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
            piece.Draw(pointspritebatch, CostumeSheet, vLocation + offset, (piece.scale * popper.CurrentValue) * Galvovio.ScreenRationReductionMultiplier.Y, 0, true);
        }
    }//end of class
}//end of namespace
