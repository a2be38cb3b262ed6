/*
 * Player groups one player's touch, generic and mapped input objects. PlayerInputState holds two
 * pressed flags.
 */
using GalvoVio.Input;

namespace GalvoVio.Player
{
    public class Player
    {
        public TouchInput touchinput;
        public InputMap inputmap;
        public int PlayerIndex;
        public GenericInput genericinput;

        public Player(int PlayerID, bool UseMobileButtons = true , bool UseController = true)
        {
            PlayerIndex = PlayerID;
            touchinput = new TouchInput();
            genericinput = new GenericInput(UseMobileButtons);
            inputmap = new InputMap();
        }

        public void UpdatePlayer(float DeltaTime)
        {
            // Touch input is advanced with the frame time before the other inputs are read.
            touchinput.SetTouchInput(DeltaTime);
            genericinput.UpdateGenericInput();
            // This runs after UpdateGenericInput, so the map is built from this frame's generic
            // input rather than the last frame's.
            inputmap.SetUp(genericinput);
        }
    }

    public class PlayerInputState
    {
        public bool BackbuttonPressed;
        public bool ConfirmPressed;

        public void SetInputMap(GamePadState_PreMap gamepadstates_premapped, int PlayerIndex, bool KeyboardSupportedForThisPlayer)
        {
            
        }
    }
}
