using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Graphics;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// this is for the picking of which piece domain you want to be shown in the Selectable piece picker
    /// so if you want to see the skirt/pants body goes on the feet, if you want to see the different hat/hair types then you would need to pick the head.
    /// </summary>
    class RootPiecePicker
    {
        RootPieceObject headPiece, bodyPiece, feetPiece;
        /// <summary>
        /// different states so we know which one is currently in use/picked.
        /// </summary>
        RootPieceType currentPick = RootPieceType.NONE;
        /// <summary>
        /// Each block's DrawRect is 1 tall, so blocks sit 1 * 100 + 10 = 110 units apart
        /// vertically.
        /// </summary>
        float pieceScale = 100;
        public Vector2 vLocation = Vector2.Zero;
        public RootPiecePicker(Vector2 locationOfParent)
        {
            // Head starts as the pick. No MAIN_PIECE_TAPPED event fires for this starting state.
            currentPick = RootPieceType.HEAD;         
            CreatePieces(locationOfParent);
            headPiece.SetAsTapped();
        }

        void CreatePieces(Vector2 locationOfParent)
        {
            bodyPiece = new RootPieceObject(RootPieceType.BODY);
            bodyPiece.vLocation = locationOfParent;

            headPiece = new RootPieceObject(RootPieceType.HEAD);
            // Head sits above body and feet below it, each offset by one block height plus a 10
            // unit gap.
            headPiece.vLocation = locationOfParent + new Vector2(0, -(bodyPiece.DrawRect.Height * pieceScale + 10));
            
            feetPiece = new RootPieceObject(RootPieceType.FEET);
            feetPiece.vLocation = locationOfParent + new Vector2(0, bodyPiece.DrawRect.Height * pieceScale + 10);

            headPiece.scale = bodyPiece.scale = feetPiece.scale = pieceScale;
        }

        /// <summary>
        /// lets the rest of the screen know a new root piece was picked
        /// </summary>
        void NewRootPieceTapped(RootPieceType rootPieceType)
        {           
            // The payload is the RootPieceType that was newly picked.
            CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.MAIN_PIECE_TAPPED, rootPieceType);
        }

        public void UpdateRootPiecePicker(float deltaTime, TouchInput touchInput)
        {
            bool checkHead = false, checkBody = false, checkFeet = false;
            // Positions are rebuilt every frame from vLocation, not from the constructor's
            // location. Until a caller sets vLocation, the body is placed at Vector2.Zero.
            bodyPiece.vLocation = vLocation;
            headPiece.vLocation = vLocation + new Vector2(0, -(bodyPiece.DrawRect.Height * pieceScale + 10));
            feetPiece.vLocation = vLocation + new Vector2(0, bodyPiece.DrawRect.Height * pieceScale + 10);            

            // All three are updated before any result is checked, so every block keeps fading its
            // colours even on a frame with a tap. If more than one block reports a tap, head wins
            // over body, and body over feet.
            checkHead = headPiece.UpdateRootPieceObject(deltaTime, touchInput);
            checkBody = bodyPiece.UpdateRootPieceObject(deltaTime, touchInput);
            checkFeet = feetPiece.UpdateRootPieceObject(deltaTime, touchInput);

            if (checkHead == true)
            {
                // The event fires only when the pick changes. Re-tapping the current block just
                // clears the other two again. The tapped block has already lit itself.
                if (currentPick != RootPieceType.HEAD)
                {
                    NewRootPieceTapped(RootPieceType.HEAD);
                    currentPick = RootPieceType.HEAD;
                }
                bodyPiece.SetAsNotTapped();
                feetPiece.SetAsNotTapped();
            }
            else if (checkBody == true)
            {
                if (currentPick != RootPieceType.BODY)
                {
                    NewRootPieceTapped(RootPieceType.BODY);
                    currentPick = RootPieceType.BODY;
                }
                headPiece.SetAsNotTapped();
                feetPiece.SetAsNotTapped();
            }
            else if (checkFeet == true)
            {
                if (currentPick != RootPieceType.FEET)
                {
                    NewRootPieceTapped(RootPieceType.FEET);
                    currentPick = RootPieceType.FEET;
                }
                headPiece.SetAsNotTapped();
                bodyPiece.SetAsNotTapped();
            }
        }        

        public void DrawRootPiecePicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            headPiece.DrawRootPieceObject(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset);
            bodyPiece.DrawRootPieceObject(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset);
            feetPiece.DrawRootPieceObject(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset);
        }

    }//end of class
}//end of namespace
