/*
 * Shows a paged row of selectable costume pieces for one sub-piece type, with left and right
 * arrows that page through it. The paging is driven by a cycler that moves between three target
 * positions, spaced one reference screen width apart. Each update hit-tests the first tap against
 * the arrows, advances the cycler, and shifts the piece container sideways by the cycler's offset
 * from the original parent position. A SUB_PIECE_TAPPED event swaps in the new type, resets the
 * container to page zero and rebuilds the cycler. Restore and confirm events only clear the
 * selection.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using PixelCharacter.CustomisationScreen.EditorUI.SelectablePieceGroup;
using PixelCharacter.CustomisationScreen;
using PixelCharacter.Costumes;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    class SelectablePiecePicker
    {
        //current type of piece
        SelectablePieceCollection pieceCollection;

        //contains pieces for the current piece type
        SelectablePieceContainer pieceContainer;

        //moves left and right
        SelectablePieceCycler cycler ;

        SpriteFont gameFontPointer;

        GameObject nextButton;
        GameObject prevbutton;

        Vector2 parentLocation;
        /// <summary>
        /// Captured once at construction and never reassigned, so the container offset is always
        /// measured from where the parent started.
        /// </summary>
        Vector2 originalParentLocation;

        float cyclerXAsOffset;

        /// <summary>
        /// Added to both the width and the height of each arrow's draw rectangle in the hit test,
        /// so the tappable area is larger than the drawn arrow.
        /// </summary>
        float buttonTapExtraWidth = 20;

        public Vector2 vLocation;
        /// <summary>
        /// Passed by ref to the cycler, which may change it. It is reset to 0 whenever the cycler
        /// is rebuilt.
        /// </summary>
        int currentPage;

        /// <summary>
        /// The collection must exist before the container, which is filled from it. The cycler
        /// comes last because it reads the container's MaxPages. The picker starts on HAT pieces.
        /// </summary>
        public SelectablePiecePicker(SpriteFont GameFont, Vector2 locationOfParent, CostumeData cosData, SkeletonData skelData)
        {
            gameFontPointer = GameFont;
            
            
            parentLocation = locationOfParent;
            originalParentLocation = parentLocation;
            
            CreatePrevNextButtons();

            pieceCollection = new SelectablePieceCollection(SubPieceType.HAT,cosData,skelData);
            
            pieceContainer = new SelectablePieceContainer(gameFontPointer, pieceCollection, parentLocation, cosData);

            RecreateCycler();

            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);
        }
        /// <summary>
        /// Rebuilds paging from page 0 with the container's current page count. The three targets
        /// are the parent location and copies of it shifted one reference screen width left and
        /// right.
        /// </summary>
        void RecreateCycler()
        {
            currentPage = 0;
            cycler = new SelectablePieceCycler(800, 100, true, 4, pieceContainer.MaxPages);

            cycler.SetTargetLocations(parentLocation, parentLocation + new Vector2(-Galvovio.ReferenceScreenRes.X, 0),
                parentLocation + new Vector2(Galvovio.ReferenceScreenRes.X, 0));

            cycler.AttachListeners(OnTapNextComplete, OnTapPreviousComplete);
        }
        /// <summary>
        /// Both completion handlers reload the container for whatever currentPage the cycler has
        /// left after its move.
        /// </summary>
        void OnTapNextComplete()
        {
            pieceContainer.ChangePieces(pieceCollection,currentPage);
        }
        void OnTapPreviousComplete()
        {
            pieceContainer.ChangePieces(pieceCollection,currentPage);
        }
        void CreatePrevNextButtons()
        {
            nextButton = new GameObject();
            nextButton.DrawRect = CustomisationDrawRectData.rightArrow;
            nextButton.SetDrawOriginToCentre();

             prevbutton = new GameObject();
            prevbutton.DrawRect = CustomisationDrawRectData.leftArrow;
            prevbutton.SetDrawOriginToCentre();

            // Both arrows get scale 4, and the hit test in the update uses that same scale.
            nextButton.scale = prevbutton.scale = 4;
            
        }
        /// <summary>
        /// Data is cast to SubPieceType only for SUB_PIECE_TAPPED; every other event ignores it.
        /// The selection is cleared before the new type loads.
        /// </summary>
        void OnNewEvent(EventType eventType, Object data)
        {
            if (eventType == EventType.SUB_PIECE_TAPPED)
            {
                pieceContainer.UnselectAllPieces();
                NewSubpieceTypeWasPicked((SubPieceType)data);
            }
            else if (eventType == EventType.RESTORE_OUTFIT_TAPPED)
            {
                pieceContainer.UnselectAllPieces();
            }
            else if (eventType == EventType.CONFIRM_OUTFIT_TAPPED)
            {
                pieceContainer.UnselectAllPieces();
            }
        }
        /// <summary>
        /// Order matters. The collection switches type, the container refills from page 0, then the
        /// cycler is rebuilt so its page count matches the new contents.
        /// </summary>
        void NewSubpieceTypeWasPicked(SubPieceType type)
        {
            
            pieceCollection.ChangeToNewPiece(type);

            
            pieceContainer.ChangePieces(pieceCollection,0);

            RecreateCycler();
        }

        public void UpdateSelectablePiecePicker(float deltaTime, TouchInput touchInput, Vector2 locationOfParent)
        {
            // Stored so that a later RecreateCycler centres its targets on the latest parent
            // position.
            parentLocation = locationOfParent;
            nextButton.vLocation = vLocation + new Vector2(440, 0);
            prevbutton.vLocation = vLocation + new Vector2(-440, 0);

            // Bounds lie 390 units (6 × 65) either side of vLocation. For example, vLocation.X of
            // 640 gives 250 to 1030.
            pieceContainer.leftBound = vLocation.X - (6 * 65);
            pieceContainer.rightBound = vLocation.X + (6 * 65);

            bool nextPressed,prevPressed;
            bool cyclerTryingToMove = false;
            // Only the first tap slot is tested against the arrows.
            nextPressed = MathStuff.CheckPointCollision(true, nextButton.vLocation, nextButton.scale, nextButton.DrawRect.Width + buttonTapExtraWidth, nextButton.DrawRect.Height + buttonTapExtraWidth, touchInput.MultiTouchTapArray[0]);

            prevPressed = MathStuff.CheckPointCollision(true, prevbutton.vLocation, prevbutton.scale, prevbutton.DrawRect.Width + buttonTapExtraWidth, prevbutton.DrawRect.Height + buttonTapExtraWidth, touchInput.MultiTouchTapArray[0]);

            // The cycler may move currentPage by ref and reports through cyclerTryingToMove
            // whether it is moving. The returned vector's X drives the container offset below.
            Vector2 targetLocation = cycler.UpdateSelectablePieceCycler(deltaTime,ref currentPage,nextPressed,prevPressed,true,ref cyclerTryingToMove);
            
            // Touch input is emptied before the container's update, so taps made while the cycler
            // is moving do not reach the pieces.
            if(cyclerTryingToMove)
            {
                touchInput.EmptyTouchInput(false);
            }

            nextButton.UpdateColours(deltaTime);
            prevbutton.UpdateColours(deltaTime);

            // Example: a returned X of 1280 with an original parent X of 640 draws the container
            // 640 units right of vLocation.
            cyclerXAsOffset = targetLocation.X - originalParentLocation.X;
            pieceContainer.vLocation = this.vLocation + new Vector2(cyclerXAsOffset, 0);
            pieceContainer.UpdateContainer(deltaTime, touchInput,parentLocation);
        }

        public void DrawSelectablePiecePicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet ,Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            // The container is drawn before the arrows, and both use the same offset.
            pieceContainer.DrawContainer(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon,GameFont,offset);

            nextButton.Draw(pointspritebatch, HUDCommon, offset);
            prevbutton.Draw(pointspritebatch, HUDCommon, offset);
        }
    }
}
