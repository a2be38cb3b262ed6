/*
 * Lists the customisable piece categories; COUNT, kept last, equals six, the number of categories
 * above it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;

namespace PixelCharacter.CustomisationScreen
{
    public enum SubPieceType
    {
        PANTS,
        SKIRT,
        FULL,
        SHIRT,
        HAT,
        HAIR,

        //keep this last please :)
        COUNT
    }
}
