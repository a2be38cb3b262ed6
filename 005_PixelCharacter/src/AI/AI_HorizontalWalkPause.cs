/*
 * Moves a character back and forth between XMin and XMax. It alternates walks to random X targets
 * with random pauses. The constructor places the character and picks the first phase. The update
 * method switches phases each frame and then always advances the character. Both draw methods pass
 * straight to the character's own drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.AI
{
	public class AI_HorizontalWalkPause
	{
		Character character;
		float Timer;
		bool Walking;
		float XMin;
		float XMax;

		#region AI_HorizontalWalkWithPause
		public Character GetCharacter()
		{
			return character;
		}
		/// <summary>
		/// Walk on X an amount along a line and pause in between walks val.
		/// </summary>
		public AI_HorizontalWalkPause(Character _character, float _XMin, float _XMax, Random Rnd, bool StartRandom = true, float StartingPoint = -1.0f)
		{
			XMax = _XMax;
			XMin = _XMin;
			character = _character;

			// Rnd.Next(0, 3) yields 0, 1 or 2, so about one start in three begins paused.
			int r = Rnd.Next(0, 3);
			if (StartRandom)
			{
				character.vLocation.X = Rnd.Next((int)XMin, (int)XMax);
			}
			else
			{
				character.vLocation.X = StartingPoint;
			}

			if (r == 0)
			{
				Walking = false;
				SetTimer(Rnd);
			}
			else
			{
				SetNewWalkTarget(Rnd);
			}
		}

		void SetTimer(Random Rnd)
		{
			// Rnd.Next(1, 30) gives 1 to 29, which becomes 0.1 to 2.9 in DeltaTime units; a draw
			// of 15 pauses for 1.5.
			Timer = Rnd.Next(1, 30);
			Timer *= 0.1f;
		}

		void SetNewWalkTarget(Random Rnd)
		{
			character.TargetLocation.X = Rnd.Next((int)XMin, (int)XMax);
		}

        public void ForceWalkToPoint()
        {

        }

		public void Update_AI_HorizontalWalkPause(Random Rnd, float DeltaTime, bool enable)
		{
            if (enable)
            {
                if (Walking)
                {
                    // A walk ends only when the two Vector2 values are exactly equal, Y included.
                    if (character.vLocation == character.TargetLocation)
                    {
                        Walking = false;
                        SetTimer(Rnd);
                    }
                }
                else
                {
                    Timer -= DeltaTime;
                    if (Timer < 0.0f)
                    {
                        Walking = true;
                        SetNewWalkTarget(Rnd);
                    }
                }
            }

			// This runs even when enable is false, so a disabled AI stops choosing targets but the
			// character keeps moving toward its current one.
			character.UpdateCharacter(DeltaTime);
		}

		public void Draw_AI_HorizontalWalkPause(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset_NoEffectOnWorldOffset)
		{
			character.DrawCharacter(pointspritebatch, SpriteSheet, Offset_NoEffectOnWorldOffset, true, true, false,true);
		}

		public void Draw_AI_HorizontalWalkPauseWithInternalTexture(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset_NoEffectOnWorldOffset)
		{
			character.DrawCharacterWithInternalTexturePointer(pointspritebatch, GameFont, Offset_NoEffectOnWorldOffset, true, true);
		}
		#endregion
	}
}
