using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{
	public class GamePadState_PreMap
	{
		/// <summary>
		/// one button's held / released-this-frame / pressed-this-frame flags from whether it is down now.
		/// </summary>
		public static void UpdateButtonState(ref bool ButtonHeld, ref bool ButtonReleased, ref bool ButtonPressedThisFrame, bool ButtonIsDown)
		{
			ButtonPressedThisFrame = ButtonIsDown && !ButtonHeld;
			ButtonReleased = !ButtonIsDown && ButtonHeld;
			ButtonHeld = ButtonIsDown;
		}
	}

	/// <summary>
	/// the first game pad (and the phone's back button, read as the pad's Back) turned into per-frame flags.
	/// </summary>
	public class GenericInput
	{
		const float DeadZone = 0.2f;

		public GamePadState currentState;
		public MobileButtonState_PreMap mobilbuttonstate = new MobileButtonState_PreMap();
		bool UseMobileButtons;

		public bool AnyButtonPressedThisFrame;
		public bool Controller_Xbox_A_ButtonHeld, Controller_Xbox_A_ButtonReleased, Controller_Xbox_A_PressedThisFrame;
		public bool Controller_Xbox_B_PressedThisFrame;
		public bool Controller_BackButtonPressedThisFrame;
		public bool Controller_L1_PressedThisFrame, Controller_R1_PressedThisFrame, Controller_L2_PressedThisFrame, Controller_R2_PressedThisFrame;
		public bool Controller_DPadUpHeld, Controller_DPadDownHeld;
		public Vector2 LStick_Filtered;
		public float LTriggerAnalogueFilterred, RTriggerAnalogueFilterred;

		bool B_Held, B_Released, Back_Held, Back_Released, L1_Held, L1_Released, R1_Held, R1_Released, L2_Held, L2_Released, R2_Held, R2_Released;

		public static bool EscapeTyped;

		public GenericInput(bool _UseMobileButtons)
		{
			UseMobileButtons = _UseMobileButtons;
		}

		public void UpdateGenericInput()
		{
			SetState(GamePad.GetState(PlayerIndex.One));
		}

		internal void SetState(GamePadState state)
		{
			GamePadState previous = currentState;
			currentState = state;
			if (UseMobileButtons)
			{
				// the phone's Back key; the desktop host's is Escape (a quick press can begin and end between two frames: the window's key event is kept)
				bool back = EscapeTyped || Keyboard.GetState().IsKeyDown(Keys.Escape);
				EscapeTyped = false;
				mobilbuttonstate.SetNewState(back ? new GamePadState(state.ThumbSticks, state.Triggers, new GamePadButtons(Buttons.Back), state.DPad) : state);
			}

			GamePadState_PreMap.UpdateButtonState(ref Controller_Xbox_A_ButtonHeld, ref Controller_Xbox_A_ButtonReleased, ref Controller_Xbox_A_PressedThisFrame, state.Buttons.A == ButtonState.Pressed);
			GamePadState_PreMap.UpdateButtonState(ref B_Held, ref B_Released, ref Controller_Xbox_B_PressedThisFrame, state.Buttons.B == ButtonState.Pressed);
			GamePadState_PreMap.UpdateButtonState(ref Back_Held, ref Back_Released, ref Controller_BackButtonPressedThisFrame, state.Buttons.Back == ButtonState.Pressed);
			GamePadState_PreMap.UpdateButtonState(ref L1_Held, ref L1_Released, ref Controller_L1_PressedThisFrame, state.Buttons.LeftShoulder == ButtonState.Pressed);
			GamePadState_PreMap.UpdateButtonState(ref R1_Held, ref R1_Released, ref Controller_R1_PressedThisFrame, state.Buttons.RightShoulder == ButtonState.Pressed);
			GamePadState_PreMap.UpdateButtonState(ref L2_Held, ref L2_Released, ref Controller_L2_PressedThisFrame, state.Triggers.Left > 0.5f);
			GamePadState_PreMap.UpdateButtonState(ref R2_Held, ref R2_Released, ref Controller_R2_PressedThisFrame, state.Triggers.Right > 0.5f);

			Controller_DPadUpHeld = state.DPad.Up == ButtonState.Pressed;
			Controller_DPadDownHeld = state.DPad.Down == ButtonState.Pressed;

			LStick_Filtered = state.ThumbSticks.Left.Length() > DeadZone ? state.ThumbSticks.Left : Vector2.Zero;
			LTriggerAnalogueFilterred = state.Triggers.Left > DeadZone ? state.Triggers.Left : 0;
			RTriggerAnalogueFilterred = state.Triggers.Right > DeadZone ? state.Triggers.Right : 0;

			AnyButtonPressedThisFrame = false;
			foreach (Buttons b in Enum.GetValues(typeof(Buttons)))
			{
				if (state.IsButtonDown(b) && !previous.IsButtonDown(b))
				{
					AnyButtonPressedThisFrame = true;
				}
			}
		}
	}

	internal class DragInput
	{
		/// <summary>
		/// while a finger stays down: the move since last frame, the whole drag from the touch start and the length dragged so far.
		/// a new touch starts the counting again; lifting the finger ends the drag (the length stays for the tap test on release).
		/// </summary>
		internal static void GetDrag(ref Vector2 TouchStartLocation, Vector2 TouchLocation, ref Vector2 TouchLocationLastFrame, ref Vector2 DragVectorThisFrame, ref Vector2 DragVector, ref float DragSpeed, ref bool DragActive, ref float TotalDragLength, ref bool DragUsedAsSwipe)
		{
			DragVectorThisFrame = Vector2.Zero;
			DragSpeed = 0;

			if (TouchLocation.X < 0)
			{
				DragActive = false;
				return;
			}

			if (TouchLocationLastFrame.X < 0)
			{
				DragVector = Vector2.Zero;
				TotalDragLength = 0;
				DragUsedAsSwipe = false;
				DragActive = false;
				return;
			}

			DragVectorThisFrame = TouchLocation - TouchLocationLastFrame;
			DragVector = TouchLocation - TouchStartLocation;
			DragSpeed = DragVectorThisFrame.Length();
			TotalDragLength += DragSpeed;
			DragActive = true;
		}
	}
}
