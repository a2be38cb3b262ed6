/*
 * Owns the character editing view and the editor button row. Each update first copies one shared
 * screen position into both of them and then updates them in that order. Drawing puts the
 * character view on the character sheet before the buttons.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    class ScreenUIManager
    {
        EditedCharacterUI editCharacterUI;
        UIButtons editorButtons;
        public Vector2 vLocation;

        public ScreenUIManager(SpriteFont spriteFont, CharacterProfile playerProfile, PixelCharacter.Costumes.CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            editCharacterUI = new EditedCharacterUI(spriteFont, playerProfile, cosData, skelData, rnd);
            editorButtons = new UIButtons(spriteFont);
        }

        public void UpdateScreenUIManager(float deltaTime, TouchInput touchInput)
        {
            // Both children take whatever vLocation holds at this point. A position set before the
            // call is used in the same frame.
            editCharacterUI.vLocation = vLocation;
            editorButtons.vLocation = vLocation;
            editCharacterUI.UpdateEditCharacterUI(deltaTime, touchInput);
            editorButtons.UpdateEditorButtons(deltaTime, touchInput);
        }

        public void DrawScreenUIManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Texture2D characterSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont spriteFont)
        {
            // The character view is drawn first, so the button row is submitted after it in the
            // same batch.
            editCharacterUI.DrawEditCharacterUI(pointspritebatch, characterSheet);
            editorButtons.DrawEditorButtons(pointspritebatch, SpriteSheet, HUDCommon, spriteFont);
        }
    }
}
