/*
 * Wraps a SelectablePiecePicker in a nine-piece frame. Each update copies the public vLocation
 * into both the frame's middle piece and the picker before updating them, so the owner moves the
 * whole unit by setting vLocation. Drawing puts the frame first, so the picker appears over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Costumes;
using GalvoVio;
using GalvoVio.Graphics;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// This class initialises and holds the SelectablePiecePicker.
    /// Reason for having a shell like this is so we can add more functionality further down the line.
    /// </summary>
    class SelectablePieceFrame
    {
        SelectablePiecePicker piecePicker;
        
        GalvoVio.Objects.NinePieceFrame frame;
        public Vector2 vLocation;
        public SelectablePieceFrame(SpriteFont spriteFont, CostumeData cosData, SkeletonData skelData)
        {            
            frame = NinePieceFrameGenerator.GetNinePieceFrameForCharacterCreationScreen();

            frame.middleScale = CustomisationDrawRectData.selectablePieceFrameMiddleScale;
            // This position, centred and 86 units above the bottom of the reference screen, is
            // used only to create the picker; the first update replaces it with vLocation, which
            // is zero unless set.
            frame.middlePiece.vLocation = new Vector2(Galvovio.ReferenceScreenRes.X * 0.5f, Galvovio.ReferenceScreenRes.Y - 86);
            piecePicker = new SelectablePiecePicker(spriteFont, frame.middlePiece.vLocation, cosData, skelData);
        }       
        public void UpdateSelectablePieceFrame(float deltaTime, TouchInput touchInput)
        {
            frame.middlePiece.vLocation = vLocation;
            piecePicker.vLocation = vLocation;
            frame.OnUpdate(deltaTime);
            // The picker is handed a point 10 units above the frame's centre.
            piecePicker.UpdateSelectablePiecePicker(deltaTime, touchInput, frame.middlePiece.vLocation + new Vector2(0, -10));
        }

        public void DrawSelectablePieceFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            frame.OnDraw(pointspritebatch, HUDCommon, offset);
            piecePicker.DrawSelectablePiecePicker(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset);
        }
    }//end of class
}//end of namespace
