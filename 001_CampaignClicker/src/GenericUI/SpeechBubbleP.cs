/*
 * Returns one fixed set of speech bubble parameters: eleven rectangles, an integer and a Vector2.
 * All rectangles but one add the shared off value to their X, so shifting the set sideways means
 * changing off and the one fixed X of 57.
 */
using CampaignClicker.GameWindow;
using Microsoft.Xna.Framework;
using PixelCharacter.Speech;

namespace CampaignClicker.GenericUI
{
    class SpeechBubbleP
    {
        internal static SpeechBubbleParams GetVSpeechBubbleParams()
        {
            int off = 42;
            return new SpeechBubbleParams(new Rectangle(0 + off, 111, 3, 3), new Rectangle(35 + off, 111, 3, 3), new Rectangle(0 + off, 122, 3, 3), new Rectangle(35 + off, 122, 3, 3), new Rectangle(3+off, 111, 1, 3), new Rectangle(3+off, 122, 1, 3), new Rectangle(0+off, 114, 3, 1), new Rectangle(35+off, 114, 3, 1), new Rectangle(57, 114, 1, 1), new Rectangle(5+off, 124, 11, 7),new Rectangle(20+off, 124, 11, 7),2,new Vector2(3,3));
        }
    }
}
