/*
 * Draws a nine-piece panel and hosts the sub-piece group picker inside it, keeping both at the
 * shared vLocation each frame. The picker's parent location is the frame centre shifted 40 units
 * right. Its own vLocation gets the unshifted position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Input;




namespace PixelCharacter.CustomisationScreen
{
    class SubPieceGroupFrame
    {
        NinePieceFrame frame;
        SubPieceGroupPicker piecePicker;
        public Vector2 vLocation;

        public SubPieceGroupFrame(SpriteFont spriteFont)
        {
            // vLocation is still zero here, so the frame starts at the origin and the picker is
            // built at (40, 0) until the first update moves them.
            frame = NinePieceFrameGenerator.GetNinePieceFrameForCharacterCreationScreen();
            frame.middleScale = CustomisationDrawRectData.mainAndSubPieceFrameMiddleScale;
            frame.middlePiece.vLocation = vLocation;
            piecePicker = new SubPieceGroupPicker(spriteFont, frame.middlePiece.vLocation + new Vector2(40,0));
        }

        public void UpdateSubPieceGroupFrame(float deltaTime, TouchInput touchInput)
        {
            frame.middlePiece.vLocation = vLocation;
            
            piecePicker.vLocation = vLocation;

            // The frame moves and updates before the picker, which then reads the frame's new
            // middle location.
            frame.OnUpdate(deltaTime);

            piecePicker.UpdateSubPieceGroupPicker(deltaTime, touchInput, frame.middlePiece.vLocation + new Vector2(40, 0));
        }

        public void DrawSubPieceGroupFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont,Vector2 offset)
        {
            // The panel is drawn first and the buttons after it, with the same offset.
            frame.OnDraw(pointspritebatch, HUDCommon, offset);
            piecePicker.DrawSubPieceGroupPicker(pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
        }
    }
}
