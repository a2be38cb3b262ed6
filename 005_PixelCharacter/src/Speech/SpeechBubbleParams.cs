/*
 * Groups the source rectangles for each part of a speech bubble frame (four corners, four edge
 * bars, a gradient area and left and right pointers) with the corner size and frame width, so a
 * whole frame style can be passed and copied as one object.
 */
using Microsoft.Xna.Framework;

namespace PixelCharacter.Speech
{
    public class SpeechBubbleParams
    {
        public Rectangle topLeft;
        public Rectangle topRight;
        public Rectangle bottomLeft;
        public Rectangle bottomRight;
        public Rectangle topBar;
        public Rectangle bottomBar;
        public Rectangle leftBar;
        public Rectangle rightBar;
        public Rectangle gradientRect;
        public Rectangle speechAnchorLeft;
        public Rectangle speechAnchorRight;

        public Vector2 cornerSize;
        public float frameWidth;

        public SpeechBubbleParams(Rectangle _TopLeftCorner,Rectangle _TopRightCorner, Rectangle _BottomLeftCorner,
            Rectangle _BottomRightCorner, Rectangle _TopBar, Rectangle _BottomBar, Rectangle _LeftBar, Rectangle _RightBar, Rectangle _GradientRect,
            Rectangle _SpeechPointerLeft, Rectangle _SpeechPointerRight, float _FrameWidth, Vector2 _CornerSize)
        {
            this.topLeft = _TopLeftCorner;
            this.topRight = _TopRightCorner;
            this.bottomLeft = _BottomLeftCorner;
            this.bottomRight = _BottomRightCorner;
            this.topBar = _TopBar;
            this.bottomBar = _BottomBar;
            this.leftBar = _LeftBar;
            this.rightBar = _RightBar;
            this.gradientRect = _GradientRect;
            this.speechAnchorLeft = _SpeechPointerLeft;
            this.speechAnchorRight = _SpeechPointerRight;
            this.cornerSize = _CornerSize;
            this.frameWidth = _FrameWidth;
        }

        public SpeechBubbleParams Copy()
        {
            // MemberwiseClone gives an independent copy because every field is a Rectangle,
            // Vector2 or float, all value types; changing a rectangle in the copy leaves the
            // original unchanged.
            return (SpeechBubbleParams)MemberwiseClone();
        }
    }
}
