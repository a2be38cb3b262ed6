/*
 * Extends Character with a skin colour, race, name and skin colour index, plus a CharacterProfile
 * that records the outfit. Updating and drawing go straight to the base Character methods, so a
 * Human acts like any Character apart from the traits and profile it stores.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalvoVio;

namespace PixelCharacter
{
    public class Human : Character
    {
        //human colour
        Color skinColour;
        string race;
        string name;
        public int baseSkinColourIndex;

        public CharacterProfile profile;

        /// <summary>
        /// Passes every layout and animation setting to Character unchanged; only the profile is
        /// created here, so it exists before SetOutfit is called.
        /// </summary>
        public Human(Rectangle baseRectangle, Random rnd, float _scale, float _WalkSpeed = 25, float FrameRateMultiPlier = 1, bool _WorldOffsetDraw = false,
            int Frames = 4, float FrameRate = 0.08f, CharacterPiecesBaseData[] characterbasearray = null) :
            base(baseRectangle, rnd, _scale, _WalkSpeed, FrameRateMultiPlier, _WorldOffsetDraw, Frames, FrameRate, characterbasearray)
        {
            profile = new CharacterProfile();
        }

        public void SetHumanTraits(Color _skinColour, string _race, string _name, int skinColourIndex)
        {
            skinColour = _skinColour;
            race = _race;
            name = _name;
            this.baseSkinColourIndex = skinColourIndex;
        }

        /// <summary>
        /// The pieces go only into profile; nothing held by the base Character is changed here.
        /// </summary>
        public void SetOutfit(List<CostumePiece> _pieces)
        {
            this.profile.UpdateProfileOutfit(_pieces);
        }

        public void UpdateHuman(float DeltaTime)
        {
            base.UpdateCharacter(DeltaTime);
        }

        public void DrawHuman(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, SpriteFont GameFont)
        {
            base.DrawCharacter(pointspritebatch, CostumeSheet, Vector2.Zero, true, true, false, true);
        }
    }
}
