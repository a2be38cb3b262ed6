using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalvoVio
{
	public class ScreenFade : GameObject
	{
		public bool fadingtoblack;
		public enum UPDATE_SCREEN_FADE_STATUS_KIND
		{
			FADE_INACTIVE = 0,
			FADING_TO_BLACK,
			FADING_FROM_BLACK,
			FADING_TO_BLACK_COMPLETE,
			FADING_FROM_BLACK_COMPLETE
		}

		public bool FadeActive;
		public bool FadeToBlackComplete;
		public bool FadeFromBlackComplete;

		static Rectangle WhitePixelRect;

		bool UseNewBlock;

		public ScreenFade(Rectangle _WhitePixelRect, bool _UseNewBlock = false)
		{
			UseNewBlock = _UseNewBlock;
			SetAlpha(false, 0, 0, 0);
			DrawtoRectangle = true;
			DrawRect = _WhitePixelRect;
			WhitePixelRect = _WhitePixelRect;
			SetAllColours(0, 0, 0);
		}

		public void InstantFade(bool FadeToBlack)
		{
			if (FadeToBlack)
			{
				SetAlpha(false, 0, 1, 1);
			}
			else
			{
				SetAlpha(false, 0, 0, 0);
			}
		}

		public void BeginCustomFade(bool FadeToBlack, float FadeValue)
		{
			if (FadeToBlack)
			{
				SetAlpha(true, 0 + 0.2f, fAlpha, FadeValue);
				fadingtoblack = (true);
				FadeActive = true;
			}
			else
			{
				SetAlpha(true, 0 + 0.4f, fAlpha, 0);
				fadingtoblack = (false);
				FadeActive = true;
			}
		}

		public void BeginFade(bool FadeToBlack)
		{
			BeginFade(FadeToBlack, 1f);
		}

		public void BeginFade(bool FadeToBlack, float SpeedMultiplier)
		{
			if (FadeToBlack)
			{
				SetAlpha(true, 0 + 0.2f * SpeedMultiplier, 0, 1);
				fadingtoblack = (true);
				FadeActive = true;
			}
			else
			{
				SetAlpha(true, 0 + 0.4f * SpeedMultiplier, 0, 0);
				fadingtoblack = (false);
				FadeActive = true;
			}
		}

		public UPDATE_SCREEN_FADE_STATUS_KIND UpdateScreenFade(float DeltaTime)
		{
			//This one is used for fading between screens, to free the hnandshake between what sets active screens or not.
			
			UPDATE_SCREEN_FADE_STATUS_KIND Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;

			if (FadeToBlackComplete)
			{
				FadeToBlackComplete = false;
				Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_TO_BLACK;
			}

			if (FadeFromBlackComplete)
			{
				FadeFromBlackComplete = false;
				Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_FROM_BLACK;
			}

			if (fAlpha != fTargetAlpha)
			{
				FadeActive = true;
				UpdateColours(DeltaTime);
				if (fAlpha == fTargetAlpha)
				{
					if(UseNewBlock == false)
					if (fAlpha == 1)
					{
						FadeToBlackComplete = true;
						Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_TO_BLACK_COMPLETE;
					}
					else
					{
						FadeFromBlackComplete = true;
						Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_FROM_BLACK_COMPLETE;



					}
				}
			}
			else
				if (FadeActive)
				{
					if (UseNewBlock)
					{
						if (fAlpha == 1)
						{
							FadeToBlackComplete = true;
							Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_TO_BLACK_COMPLETE;
						}
						else
						{
							FadeFromBlackComplete = true;
							Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_FROM_BLACK_COMPLETE;



						}

						FadeActive = false;
						Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;
					}
					else
					{
						FadeActive = false;
						Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;
					}
				}
				else
				{

					FadeActive = false;
					Result = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;
				}

			return Result;
		}

		public void DrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet)
		{
			//your drawing code
			if (fAlpha > 0)
			{
				pointspritebatch.Draw
				(
					spriteSheet,
					Vector2.Zero,
					WhitePixelRect,
					GetColour() * fAlpha,
					0f,
					Vector2.Zero,
					RenderMath.Reposition(Galvovio.ReferenceScreenRes),
					SpriteEffects.None,
					0f
				);
			}
		}

		public static void ForceDrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet, float AlphaValue)
		{
			ForceDrawFade(pointspritebatch, spriteSheet, AlphaValue, Vector2.Zero);
		}

		public static void ForceDrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet, float AlphaValue, Vector2 Offset)
		{
			//your drawing code
			if (AlphaValue > 0)
			{
				pointspritebatch.Draw
				(
					spriteSheet,
					Vector2.Zero + Offset,
					WhitePixelRect,
					Color.Black * AlphaValue,
					0f,
					Vector2.Zero,
					RenderMath.Reposition(Galvovio.ReferenceScreenRes),
					SpriteEffects.None,
					0f
				);
			}
		}
	}
}
