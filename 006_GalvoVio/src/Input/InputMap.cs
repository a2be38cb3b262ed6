/*
 * Turns a GenericInput's current gamepad state into movement values for one call. Each SetUp call
 * clears all four fields, then sets only the horizontal digital movement from the D-pad.
 */
using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{
    public class InputMap
    {
        public float MovementX = 0; //Value between -1 and 1

        public float MovementY = 0; //Value between -1 and 1

        public int DigitalMovementX = 0; //Value between -1 and 1

        public int DigitalMovementY = 0; //Value between -1 and 1

        public void SetUp(GenericInput genericinput)
        {
            DigitalMovementX = 0;
            DigitalMovementY = 0;
            MovementX = 0;
            MovementY = 0;

            // Left is checked first, so holding both Left and Right gives -1.
            if (genericinput.currentState.DPad.Left == ButtonState.Pressed)
            {
                DigitalMovementX = -1;
            }
            else if (genericinput.currentState.DPad.Right == ButtonState.Pressed)
            {
                DigitalMovementX = 1;
            }


        }


    }

}
