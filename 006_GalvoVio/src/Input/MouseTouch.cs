using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalvoVio.Input
{
    // The touch screen as the desktop host gives it: MonoGame's touches, or else the left mouse button as one
    // finger (DesktopGL reports no touch for the mouse).
    public static class MouseTouch
    {
        static bool MouseWasDown;

        public static TouchCollection GetState()
        {
            TouchCollection touches = TouchPanel.GetState();
            MouseState mouse = Mouse.GetState();
            bool down = mouse.LeftButton == ButtonState.Pressed;
            bool wasdown = MouseWasDown;
            MouseWasDown = down;
            if (touches.Count > 0 || (!down && !wasdown))
            {
                return touches;
            }
            TouchLocationState state = down ? (wasdown ? TouchLocationState.Moved : TouchLocationState.Pressed) : TouchLocationState.Released;
            return new TouchCollection(new[] { new TouchLocation(1, state, new Vector2(mouse.X, mouse.Y)) });
        }
    }
}
