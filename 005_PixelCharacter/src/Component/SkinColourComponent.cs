/*
 * Chooses a skin colour row on a sprite sheet from a RACE value and applies it to a character's
 * pieces. Initialise or Load sets the race. GetSkinColour or FixSkinColour then moves each skin
 * piece's draw rectangle to that race's row, and Save writes the race out as an int. A piece
 * counts as skin if its tag is "skin" or its component codes contain '#'.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace PixelCharacter.Component
{
    public class SkinColourComponent : IComponent
    {
        public static readonly string tag = "skin";
        public static readonly char identifier = '#';
        RACE race;

        /// <summary>
        /// Params needs to be "RACE"
        /// </summary> 
        public override void Initialise(System.Object param = null)
        {
            // A null or non-RACE param leaves race unchanged, and race is CHINESE (0) if it was
            // never set.
            Type t = param != null ? param.GetType() : null;

            if (t == typeof(RACE))
            {
                race = (RACE)param;
            }
            
        }

        int GetFinalYAfterOffset(CharacterPiece _data)
        {
            // Races sit in rows Height + 1 apart: DrawRect.Y 10, Height 16 and INDIAN (2) give 10
            // + 2 * 17 = 44.
            return _data.DrawRect.Y + ((int)race * (_data.DrawRect.Height + 1));
        }

        public void GetSkinColour(ComponentCharacter character)
        {
            for (int i = 0; i < character.CharacterPieces.Count; i++)
            {
                if (tag == character.CharacterPieces[i].nodeData.tag)
                {
                    character.CharacterPieces[i].cosPiece.Drawrectangle.Y = GetFinalYAfterOffset(character.CharacterPieces[i]);
                }
            }

            for (int j = 0; j < character.CharacterPieces.Count; j++)
            {
                foreach (char ch in character.CharacterPieces[j].nodeData.components)
                {
                    if (ch == identifier)
                    {
                        character.CharacterPieces[j].cosPiece.Drawrectangle.Y = GetFinalYAfterOffset(character.CharacterPieces[j]);
                    }
                }
            }
        }

        public void FixSkinColour(ComponentCharacter character)
        {
            for (int i = 0; i < character.CharacterPieces.Count; i++)
            {
                if (tag == character.CharacterPieces[i].nodeData.tag)
                {
                    character.CharacterPieces[i].cosPiece.Drawrectangle.Y = GetFinalYAfterOffset(character.CharacterPieces[i]);
                }
            }

            for (int j = 0; j < character.CharacterPieces.Count; j++)
            {
                foreach (char ch in character.CharacterPieces[j].nodeData.components)
                {
                    if (ch == identifier)
                    {
                        character.CharacterPieces[j].cosPiece.Drawrectangle.Y = GetFinalYAfterOffset(character.CharacterPieces[j]);
                    }
                }
            }

            // This final call on the character is the only step that differs from GetSkinColour.
            character.SetUpCharacterPieces();

        }

        public override void Save(Writer saveWriter)
        {
            saveWriter.WriteInt("race", (int)race);
        }

        public override void Load(Reader saveReader)
        {
            int intRace = 0;
            saveReader.ReadInt("race", ref intRace);
            // Any int casts to RACE without a range check; if ReadInt leaves intRace untouched,
            // the race becomes CHINESE.
            race = (RACE)intRace;
        }

    }
}
