/*
 * Keeps per-frame input state for the mouse, the keyboard, the gamepad Back button and two-finger
 * pinches, mostly in static fields that any code can read after the update calls run. SetMouse and
 * SetUpKeyboardState belong once per frame, because their pressed and released flags describe the
 * change since the previous call; for keys, a second call with unchanged keys clears them. Touch
 * arrays use a negative X to mark an empty slot: TouchArrayManager fills slots with
 * (-10000,-10000), and PinchInput counts only slots with X >= 0. Mouse and Back-button edges go
 * through GamePadState_PreMap.UpdateButtonState, while keys use UpdateKeyboardState here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{
    /// <summary>
    /// Static mouse state rebuilt by SetMouse; position is kept in reference-resolution units
    /// rather than window pixels.
    /// </summary>
    public class MouseStatus
    {
        /// <summary>
        /// Previous position minus current one, so it points opposite to the movement; e.g. from
        /// (100,50) to (110,50) it is (-10,0).
        /// </summary>
        internal static Vector2 MousePositionPositionDelta = Vector2.Zero;

        /// <summary>
        /// False until the first SetMouse call, so the first frame leaves the delta at zero instead
        /// of measuring from the default origin.
        /// </summary>
        private static bool MouseSet = false;

        public static Vector2 MousePosition;

        public static bool LMouseClicked;
        public static bool RMouseClicked;
        public static bool LMouseReleased;
        public static bool RMouseReleased;
        public static bool LMouseHeld;
        public static bool RMouseHeld;

        /// <summary>
        /// Cumulative wheel value seen on the last call, used to turn the absolute ScrollWheelValue
        /// into a per-frame change.
        /// </summary>
        private static int ScrollWheel = 0;
        public static int ScrollWheelMovementThisFrame = 0;

        /// <summary>
        /// Expected once per frame; updates click edges, scaled position, position delta and scroll
        /// movement from the given state.
        /// </summary>
        public static void SetMouse(MouseState state)
        {
            MouseState mouseState = state;
            // Each button passes its held, released and clicked flags by reference along with
            // whether it is down now, so the flags persist between calls.
            GamePadState_PreMap.UpdateButtonState(ref LMouseHeld, ref LMouseReleased, ref LMouseClicked, mouseState.LeftButton == ButtonState.Pressed);
            GamePadState_PreMap.UpdateButtonState(ref RMouseHeld, ref RMouseReleased, ref RMouseClicked, mouseState.RightButton == ButtonState.Pressed);

            Vector2 mousepos = new Vector2(mouseState.X, mouseState.Y);
            // Vector2 division and multiplication work per component: with a 1920x1080 window and
            // a 960x540 reference, pixel (960,540) becomes (480,270).
            mousepos = mousepos / Game1.ScreenResolution * Galvovio.ReferenceScreenRes;

            if (MouseSet)
                MousePositionPositionDelta = (MousePosition - mousepos);
            else
                MouseSet = true;

            // Stored after the delta so the subtraction above still sees the previous frame's
            // position.
            MousePosition = mousepos;

            // Cleared every call so a frame without wheel change reports zero.
            ScrollWheelMovementThisFrame = 0;

            int olscrollwheel = ScrollWheel;
            ScrollWheel = mouseState.ScrollWheelValue;

            if (olscrollwheel != ScrollWheel)
            {
                // On the first call ScrollWheel is still 0, so the movement equals the whole
                // current wheel value.
                ScrollWheelMovementThisFrame = ScrollWheel - olscrollwheel;

                // Only jumps beyond 200 either way are replaced, by 100 with the same sign: 360
                // becomes 100 and -240 becomes -100, while 150 passes unchanged.
                if (ScrollWheelMovementThisFrame > 200 || ScrollWheelMovementThisFrame < -200)
                {
                    if (ScrollWheelMovementThisFrame > 100)
                    {
                        ScrollWheelMovementThisFrame = 100;
                    }
                    else
                    {
                        ScrollWheelMovementThisFrame = -100;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Static pressed, held and released flags for a fixed set of keys, refreshed by
    /// SetUpKeyboardState; the arrow keys and Enter use _Pressed and the others _PressedThisFrame,
    /// with the same meaning.
    /// </summary>
    public class PC_KeyState
    {
        public static bool Up_Pressed;
        public static bool Up_Held;
        public static bool Up_Released;

        public static bool Right_Pressed;
        public static bool Right_Held;
        public static bool Right_Released;

        public static bool Left_Pressed;
        public static bool Left_Held;
        public static bool Left_Released;

        public static bool Down_Pressed;
        public static bool Down_Held;
        public static bool Down_Released;

        public static bool Enter_Pressed;
        public static bool Enter_Held;
        public static bool Enter_Released;

        public static bool W_PressedThisFrame;
        public static bool W_Held;
        public static bool W_Released;

        public static bool A_PressedThisFrame;
        public static bool A_Held;
        public static bool A_Released;

        public static bool S_PressedThisFrame;
        public static bool S_Held;
        public static bool S_Released;

        public static bool D_PressedThisFrame;
        public static bool D_Held;
        public static bool D_Released;

        public static bool L_PressedThisFrame;
        public static bool L_Held;
        public static bool L_Released;

        public static bool K_PressedThisFrame;
        public static bool K_Held;
        public static bool K_Released;

        public static bool M_PressedThisFrame;
        public static bool M_Held;
        public static bool M_Released;

        public static bool Z_PressedThisFrame;
        public static bool Z_Held;
        public static bool Z_Released;

        public static bool X_PressedThisFrame;
        public static bool X_Held;
        public static bool X_Released;

        public static bool C_PressedThisFrame;
        public static bool C_Held;
        public static bool C_Released;

        public static bool V_PressedThisFrame;
        public static bool V_Held;
        public static bool V_Released;

        public static bool B_PressedThisFrame;
        public static bool B_Held;
        public static bool B_Released;

        public static bool Q_PressedThisFrame;
        public static bool Q_Held;
        public static bool Q_Released;

        public static bool E_PressedThisFrame;
        public static bool E_Held;
        public static bool E_Released;

        public static bool R_PressedThisFrame;
        public static bool R_Held;
        public static bool R_Released;

        public static bool T_PressedThisFrame;
        public static bool T_Held;
        public static bool T_Released;

        public static bool I_PressedThisFrame;
        public static bool I_Held;
        public static bool I_Released;

        public static bool P_PressedThisFrame;
        public static bool P_Held;
        public static bool P_Released;

        public static bool Y_PressedThisFrame;
        public static bool Y_Held;
        public static bool Y_Released;

        public static bool Spacebar_PressedThisFrame;
        public static bool Spacebar_Held;
        public static bool Spacebar_Released;

        public static bool Backspace_PressedThisFrame;
        public static bool Backspace_Held;
        public static bool Backspace_Released;

        public static bool Escape_PressedThisFrame;
        public static bool Escape_Held;
        public static bool Escape_Released;


        /// <summary>
        /// One to Six map to Keys.D1 to Keys.D6, the number row above the letters, not the numeric
        /// keypad.
        /// </summary>
        public static bool One_PressedThisFrame;
        public static bool One__Held;
        public static bool One__Released;

        public static bool Two_PressedThisFrame;
        public static bool Two__Held;
        public static bool Two__Released;

        public static bool Three_PressedThisFrame;
        public static bool Three__Held;
        public static bool Three__Released;

        public static bool Four_PressedThisFrame;
        public static bool Four__Held;
        public static bool Four__Released;

        public static bool Five_PressedThisFrame;
        public static bool Five__Held;
        public static bool Five__Released;

        public static bool Six_PressedThisFrame;
        public static bool Six__Held;
        public static bool Six__Released;

        /// <summary>
        /// Reads the keyboard once and feeds that same snapshot to every key, so all flags from one
        /// call describe one consistent moment.
        /// </summary>
        public static void SetUpKeyboardState()
        {
            KeyboardState KeyState = Microsoft.Xna.Framework.Input.Keyboard.GetState();

            // Each call passes both IsKeyDown and IsKeyUp for the key; for one snapshot these are
            // opposites, so the helper sees one state.
            UpdateKeyboardState(ref Down_Held, ref Down_Released, ref Down_Pressed, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Down), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Down));
            UpdateKeyboardState(ref Up_Held, ref Up_Released, ref Up_Pressed, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Up), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Up));
            UpdateKeyboardState(ref Left_Held, ref Left_Released, ref Left_Pressed, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Left), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Left));
            UpdateKeyboardState(ref Right_Held, ref Right_Released, ref Right_Pressed, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Right), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Right));
            UpdateKeyboardState(ref Enter_Held, ref Enter_Released, ref Enter_Pressed, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Enter), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Enter));




            UpdateKeyboardState(ref W_Held, ref W_Released, ref W_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.W), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.W));
            UpdateKeyboardState(ref A_Held, ref A_Released, ref A_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.A), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.A));
            UpdateKeyboardState(ref S_Held, ref S_Released, ref S_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.S), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.S));
            UpdateKeyboardState(ref D_Held, ref D_Released, ref D_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D));




            UpdateKeyboardState(ref L_Held, ref L_Released, ref L_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.L), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.L));
            UpdateKeyboardState(ref K_Held, ref K_Released, ref K_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.K), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.K));
            UpdateKeyboardState(ref M_Held, ref M_Released, ref M_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.M), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.M));

            UpdateKeyboardState(ref One__Held, ref One__Released, ref One_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D1), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D1));
            UpdateKeyboardState(ref Two__Held, ref Two__Released, ref Two_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D2), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D2));
            UpdateKeyboardState(ref Three__Held, ref Three__Released, ref Three_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D3), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D3));
            UpdateKeyboardState(ref Four__Held, ref Four__Released, ref Four_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D4), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D4));
            UpdateKeyboardState(ref Five__Held, ref Five__Released, ref Five_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D5), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D5));
            UpdateKeyboardState(ref Six__Held, ref Six__Released, ref Six_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.D6), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.D6));

            UpdateKeyboardState(ref Z_Held, ref Z_Released, ref Z_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Z), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Z));
            UpdateKeyboardState(ref X_Held, ref X_Released, ref X_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.X), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.X));
            UpdateKeyboardState(ref C_Held, ref C_Released, ref C_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.C), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.C));
            UpdateKeyboardState(ref V_Held, ref V_Released, ref V_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.V), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.V));
            UpdateKeyboardState(ref B_Held, ref B_Released, ref B_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.B), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.B));

            UpdateKeyboardState(ref Q_Held, ref Q_Released, ref Q_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Q), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Q));
            UpdateKeyboardState(ref E_Held, ref E_Released, ref E_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.E), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.E));
            UpdateKeyboardState(ref R_Held, ref R_Released, ref R_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.R), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.R));
            UpdateKeyboardState(ref P_Held, ref P_Released, ref P_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.P), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.P));
            UpdateKeyboardState(ref T_Held, ref T_Released, ref T_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.T), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.T));

            UpdateKeyboardState(ref Y_Held, ref Y_Released, ref Y_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Y), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Y));
            UpdateKeyboardState(ref I_Held, ref I_Released, ref I_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.I), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.I));


            UpdateKeyboardState(ref Spacebar_Held, ref Spacebar_Released, ref Spacebar_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Space), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Space));

            UpdateKeyboardState(ref Backspace_Held, ref Backspace_Released, ref Backspace_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Back), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Back));
            UpdateKeyboardState(ref Escape_Held, ref Escape_Released, ref Escape_PressedThisFrame, KeyState.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Escape), KeyState.IsKeyUp(Microsoft.Xna.Framework.Input.Keys.Escape));

        }

        /// <summary>
        /// Edge detector for one key: Pressed and Released are true only on the call where the
        /// state changes, and Held carries the state from call to call.
        /// </summary>
        public static void UpdateKeyboardState(ref bool ButtonHeld, ref bool ButtonReleased, ref bool ButtonPressed, bool KeyState_Pressed, bool KeyState_KeyUp)
        {
            // Pressed is computed before Held is updated below, so it compares against the
            // previous call; updating Held first would stop it from ever firing.
            ButtonPressed = false;
            if (KeyState_Pressed)
            {
                if (!ButtonHeld)
                {
                    ButtonPressed = true;
                }
            }

            ButtonReleased = false;
            // Trace for a key down on calls 1-2 and up on calls 3-4: call 1 Pressed and Held true,
            // call 2 only Held, call 3 Released true and Held false, call 4 all false.
            if (KeyState_KeyUp)
            {
                if (ButtonHeld)
                {
                    ButtonReleased = true;
                    ButtonHeld = false;
                }
            }
            else
            {
                ButtonHeld = true;
            }
        }

    }

    /// <summary>
    /// Per-instance held, tapped and released flags for the gamepad Back button, updated through
    /// the same helper as the mouse buttons.
    /// </summary>
    public class MobileButtonState_PreMap
    {
        public bool MobileBackButtonIsHeld;
        public bool MobileBackButtonIsTapped;
        public bool MobileBackButtonIsReleased;
        public void SetNewState(GamePadState padstate)
        {
            GamePadState_PreMap.UpdateButtonState(ref MobileBackButtonIsHeld, ref MobileBackButtonIsReleased, ref MobileBackButtonIsTapped, padstate.Buttons.Back == ButtonState.Pressed);
        }
    }


    /// <summary>
    /// Tracks a two-finger pinch across frames in static fields and reports how much the finger
    /// distance changed since the previous call.
    /// </summary>
    public class PinchInput
    {
        /// <summary>
        /// True while at least two touches have been present since the pinch began; it ends on the
        /// first call with fewer than two.
        /// </summary>
        private static bool PinchActive = false;


        private static Vector2 FirstFingerPosition;
        private static Vector2 SecondFingerPosition;

        /// <summary>
        /// Positions matched on the previous call; each new frame's touches are paired to the two
        /// fingers by nearest distance from these.
        /// </summary>
        private static Vector2 FirstFingerPositionLastFrame;
        private static Vector2 SecondFingerPositionLastFrame;

        /// <summary>
        /// Midpoint of the tracked fingers; set to (-100000,-100000) when a pinch ends and left at
        /// the default zero vector before any pinch has run.
        /// </summary>
        private static Vector2 CenterPointOfDrag;

        private static float OriginalLength;

        /// <summary>
        /// Returns the change in finger distance this call, positive when the fingers spread and
        /// negative when they close; the out value gives their midpoint.
        /// </summary>
        public static float UpdatePinch(Vector2[] MultiTouchLocations, out Vector2 CenterPointOfPinch)
        {
            float PinchMovement = 0;

            int Count = 0;
            // Counts live touches; empty slots carry a negative X, as WipeThisInputArray fills
            // them.
            for (int i = 0; i < MultiTouchLocations.Length; i++)
            {
                if (MultiTouchLocations[i].X >= 0)
                {
                    Count++;
                }
            }

            // Ending first means a call with fewer than two touches returns 0 and the off-screen
            // center value.
            if (PinchActive)
            {
                if (Count < 2)
                {
                    PinchActive = false;
                    CenterPointOfDrag = new Vector2(-100000, -100000);
                }
            }

            if (!PinchActive)
            {
                // On the starting frame both last-frame positions equal the current touches, so
                // the tracking below matches the same slots and PinchMovement comes out 0.
                if (Count > 1)
                {
                    PinchActive = true;

                    //First we find our points
                    int CurrentCount = 0;
                    // The first two live slots in array order become the first and second finger.
                    for (int i = 0; i < MultiTouchLocations.Length; i++)
                    {
                        if (MultiTouchLocations[i].X >= 0)
                        {
                            if (CurrentCount == 0)
                            {
                                FirstFingerPosition = MultiTouchLocations[i];
                                FirstFingerPositionLastFrame = FirstFingerPosition;
                                CurrentCount++;
                            }
                            else if (CurrentCount == 1)
                            {
                                SecondFingerPosition = MultiTouchLocations[i];
                                SecondFingerPositionLastFrame = SecondFingerPosition;

                                CenterPointOfPinch = SecondFingerPosition = SecondFingerPosition + (SecondFingerPosition - FirstFingerPosition) * 0.5f;

                                CurrentCount++;
                            }
                        }
                    }

                    OriginalLength = (FirstFingerPosition - SecondFingerPosition).Length();


                }
            }


            if (PinchActive)
            {
                int FirstFingerIndex = -1;
                int SecondFingerIndex = -1;


                //We find the closest index to our tracked finger
                float MinDist = 1000000000000;
                for (int i = 0; i < MultiTouchLocations.Length; i++)
                {
                    if (MultiTouchLocations[i].X >= 0)
                    {
                        float Len = (MultiTouchLocations[i] - FirstFingerPositionLastFrame).Length();

                        if (Len < MinDist)
                        {
                            MinDist = Len;
                            FirstFingerIndex = i;
                        }
                    }
                }

                MinDist = 1000000000000;
                // The second finger is matched against the remaining live slots, skipping the
                // index taken by the first, so one touch never counts as both fingers.
                for (int i = 0; i < MultiTouchLocations.Length; i++)
                {
                    if (MultiTouchLocations[i].X >= 0)
                    {
                        if (i != FirstFingerIndex)
                        {
                            float Len = (MultiTouchLocations[i] - SecondFingerPositionLastFrame).Length();

                            if (Len < MinDist)
                            {
                                MinDist = Len;
                                SecondFingerIndex = i;
                            }
                        }

                    }
                }

                // Distance between the fingers as matched on the previous call, taken before the
                // stored positions are overwritten.
                float LastFramesLength = (FirstFingerPositionLastFrame - SecondFingerPositionLastFrame).Length();


                // Both indices are found whenever PinchActive is still true here, since that state
                // requires at least two live slots.
                if (FirstFingerIndex != -1 && SecondFingerIndex != -1)
                {
                    FirstFingerPositionLastFrame = MultiTouchLocations[FirstFingerIndex];
                    SecondFingerPositionLastFrame = MultiTouchLocations[SecondFingerIndex];

                    float NewFrameLength = (FirstFingerPositionLastFrame - SecondFingerPositionLastFrame).Length();
                    // Example: last frame (100,100) and (200,100) are 100 apart; now (90,100) and
                    // (210,100) are 120 apart, giving 20 and a midpoint of (150,100).
                    PinchMovement = NewFrameLength - LastFramesLength;
                    CenterPointOfDrag = (FirstFingerPositionLastFrame + SecondFingerPositionLastFrame) * 0.5f;
                }

            }

            // Assigned on every path, overwriting any earlier value written to the out parameter.
            CenterPointOfPinch = CenterPointOfDrag;
            return PinchMovement;

        }


    }

    /// <summary>
    /// Resets touch input arrays to the empty-slot state that the touch code in this namespace
    /// checks for.
    /// </summary>
    public class TouchArrayManager
    {
        /// <summary>
        /// Clears the drag vector and replaces all three arrays; because they are passed by ref,
        /// the caller's variables end up pointing to the new arrays.
        /// </summary>
        public static void WipeAllInputs(ref Vector2[] MultiTouchTapArray, ref Vector2[] MultiTouchTouchLocations, ref Vector2[] ReleaseTapArray, ref Vector2 DragVectorThisFrame)
        {
            DragVectorThisFrame = Vector2.Zero;

            WipeThisInputArray(ref MultiTouchTapArray);
            WipeThisInputArray(ref MultiTouchTouchLocations);
            WipeThisInputArray(ref ReleaseTapArray);
        }

        public static void WipeThisInputArray(ref Vector2[] inputarray)
        {
            // A new array is allocated each call, so code still holding the old array keeps its
            // old contents; the size caps tracking at four touches.
            inputarray = new Vector2[4]; //Max 4 fingers on screen

            for (int i = 0; i < inputarray.Length; i++)
            {
                // The negative X marks the slot as empty for the X >= 0 checks in PinchInput and
                // SwipeInput.
                inputarray[i] = new Vector2(-10000, -10000);
            }
        }
    }
}
