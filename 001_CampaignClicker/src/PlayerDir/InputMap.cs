/*
 * Rebuilds a per-frame snapshot of keyboard, mouse and gamepad input that other code reads through
 * public fields, so UpdateInputMap has to run once per frame before those reads. Most flags are
 * overwritten on every call from PC_KeyState after SetUpKeyboardState refreshes it. On the Steam
 * build the gamepad can take over as a virtual cursor: any button or left-stick movement switches
 * to controller mode, and moving the real mouse switches back. In controller mode, the A button
 * writes the cursor position into the player's touch input so presses act as touches.
 */
using System;
using System.Linq;
using CampaignClicker.GameWindow.TextPopUp;
using Microsoft.Xna.Framework;
using GalvoVio.Input;

namespace CampaignClicker.PlayerDir
{
    class InputMap
    {
        public  bool DebugSpeedUpTapped;
        public bool DebugPauseTapped;
        public bool AutoScrollWorld;
        public bool AddInventoryTapped;
        public bool CharacterMakeIsHeld;
        public bool DebugSkipGameTapped;
        public bool SubmitFakePoint;
        public bool DebugRotate;
        public bool DebugToggleTrackerHasBeenClaimed;

        public bool BackTapped;
        public bool AnyClick_PC;
        public bool ConfirmButtonPressed;
        public bool PressedCancel;
        public Vector2 MousePosition;
        /// <summary>
        /// Mouse position saved at the moment of switching to the controller; used to detect when
        /// the real mouse moves again.
        /// </summary>
        Vector2 LastMousePosition;
        public bool UsingController;
        public bool SwitchMouse;
        /// <summary>
        /// Reallocated each frame with six entries, all false.
        /// </summary>
        public bool[] TabPressed;

        public void UpdateInputMap(GenericInput genericinput, float DeltaTime,Player player)
        {
            TabPressed = new bool[6];
            // Must come first, because every flag below reads the state it prepares.
            PC_KeyState.SetUpKeyboardState();

            if (PC_KeyState.P_PressedThisFrame)
            {
                DebugPauseTapped = true;
            }
            else
            {
                DebugPauseTapped = false;
            }

            if (PC_KeyState.S_PressedThisFrame)
            {
                DebugSpeedUpTapped = true;
            }
            else
            {
                DebugSpeedUpTapped = false;
            }

            if (PC_KeyState.Enter_Pressed)
            {
                DebugSkipGameTapped = true;
            }
            else
            {
                DebugSkipGameTapped = false;
            }

            if (PC_KeyState.Spacebar_PressedThisFrame)
            {
                AutoScrollWorld = true;
            }
            else
            {
                AutoScrollWorld = false;
            }

            if (PC_KeyState.Q_PressedThisFrame)
            {
                SubmitFakePoint = true;
            }
            else
            {
                SubmitFakePoint = false;
            }
            // Uses the held state rather than a press, so it stays true for as long as C is down.
            CharacterMakeIsHeld = false;
            if (PC_KeyState.C_Held)
            {
                CharacterMakeIsHeld = true;
            }

            if (PC_KeyState.I_PressedThisFrame)
            {
                AddInventoryTapped = true;
            }
            else
            {
                AddInventoryTapped = false;
            }

            if (PC_KeyState.R_PressedThisFrame)
            {
                DebugRotate = true;
            }
            else
            {
                DebugRotate = false;
            }

            if (PC_KeyState.B_PressedThisFrame)
            {
                DebugToggleTrackerHasBeenClaimed = true;
            }
            else
            {
                DebugToggleTrackerHasBeenClaimed = false;
            }

            // Enter drives both this and DebugSkipGameTapped.
            ConfirmButtonPressed = PC_KeyState.Enter_Pressed;
            PressedCancel = PC_KeyState.Backspace_PressedThisFrame;
            

            // True on any of these keys, the arrow keys or a right mouse click. In controller
            // mode, a gamepad button press can also set it.
            AnyClick_PC = (
                PC_KeyState.Z_PressedThisFrame ||
                PC_KeyState.X_PressedThisFrame ||
                PC_KeyState.W_PressedThisFrame ||
                PC_KeyState.A_PressedThisFrame ||
                PC_KeyState.S_PressedThisFrame ||
                PC_KeyState.D_PressedThisFrame ||
                PC_KeyState.Up_Pressed ||
                PC_KeyState.Right_Pressed ||
                PC_KeyState.Left_Pressed ||
                PC_KeyState.Down_Pressed ||
                MouseStatus.RMouseClicked);
            //Done PC Writing.
            
            if (!UsingController)
            {
                MousePosition = MouseStatus.MousePosition;
            }

            // Reset each frame, then raised by the mobile back button, or later by the
            // controller's B or Back buttons.
            BackTapped = false;


            
            BackTapped |= genericinput.mobilbuttonstate.MobileBackButtonIsTapped;
           
            if (FlagSettings.IsSteamVersion)
            {
                if (!UsingController)
                {
                    // Any button or stick input switches to the controller. It records the mouse
                    // position for later comparison and centres the cursor at (512, 356).
                    if (genericinput.AnyButtonPressedThisFrame || genericinput.LStick_Filtered != Vector2.Zero)
                    {
                        //Switch to the controller.
                        UsingController = true;
                        SwitchMouse = true;
                        LastMousePosition = MousePosition;
                        MousePosition = new Vector2(512, 356);
                    }
                }

                if (UsingController)
                {
                    // Any real mouse movement since the switch returns control to the mouse and
                    // ends the frame early, skipping the rest of the controller handling.
                    if (LastMousePosition != MouseStatus.MousePosition)
                    {
                        UsingController = false;
                        SwitchMouse = true;
                        MousePosition = MouseStatus.MousePosition;
                        return;
                    }
                   
                    
                    // The cursor moves at 600 pixels per second at full stick. A pulled trigger
                    // rescales it to 600 × trigger × 3, so a half trigger gives 900 and a full one
                    // 1800.
                    float ZoomFactor = 600;
                    if (genericinput.LTriggerAnalogueFilterred > 0 || genericinput.RTriggerAnalogueFilterred > 0)
                    {
                        ZoomFactor = ZoomFactor * Math.Max(genericinput.LTriggerAnalogueFilterred , genericinput.RTriggerAnalogueFilterred)* 3;
                    }

                    // Stick Y is negated because screen Y grows downward.
                    MousePosition += new Vector2(genericinput.LStick_Filtered.X, -genericinput.LStick_Filtered.Y) * ZoomFactor * DeltaTime;


                    // Keeps the cursor within the 1024 × 768 screen area.
                    MousePosition.X = MathHelper.Clamp(MousePosition.X,0,1024);
                    MousePosition.Y = MathHelper.Clamp(MousePosition.Y,0, 768);
                    // A press, release and hold map onto the tap, release and touch slots at index
                    // 0 of the player's touch input.
                    if (genericinput.Controller_Xbox_A_PressedThisFrame) { player.player.touchinput.MultiTouchTapArray[0] = MousePosition; }
                    if (genericinput.Controller_Xbox_A_ButtonReleased) { player.player.touchinput.ReleaseTapArray[0] = MousePosition; }
                    if (genericinput.Controller_Xbox_A_ButtonHeld) { player.player.touchinput.MultiTouchTouchLocations[0] = MousePosition; player.player.touchinput.TouchLocation = MousePosition; }


                    // B counts as back only while a popup is showing; the Back button below always
                    // counts.
                    if (genericinput.Controller_Xbox_B_PressedThisFrame && TextPopUpManager.GetPopUpIsActive())
                    {
                        BackTapped = true;
                    }

                    if (!AnyClick_PC)
                    {
                        AnyClick_PC = genericinput.AnyButtonPressedThisFrame;
                    }
                    
                    // The D-pad emulates a vertical drag at 500 pixels per second, with down
                    // giving a negative Y.
                    if (genericinput.Controller_DPadDownHeld || genericinput.Controller_DPadUpHeld)
                    {
                        player.player.touchinput.DragActive = true;
                        player.player.touchinput.DragDraged = true;
                        if (genericinput.Controller_DPadDownHeld)
                        {
                            player.player.touchinput.DragVectorThisFrame = new Vector2(0,500 * -DeltaTime);
                        }
                        else
                        {
                            player.player.touchinput.DragVectorThisFrame = new Vector2(0, 500 * DeltaTime);
                        }
                    }

                    if (genericinput.Controller_BackButtonPressedThisFrame)
                    {
                        BackTapped = true;
                    }
                }
            }
        }
    }
}
