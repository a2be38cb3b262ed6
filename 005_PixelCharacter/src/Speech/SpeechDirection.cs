/*
 * Enumerates speech directions, with implicit values zero through four, None last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace PixelCharacter.Speech
{
    public enum SpeechDirection
    {
        RIGHT, LEFT, up, down, None
    }
}
