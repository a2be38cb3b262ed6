/*
 * Shows one line of text in a limited width. Text that fits is returned whole; wider text is
 * precut into frames, each starting one character later, and UpdateStringScroller steps through
 * them on a timer. State 0 fades in and holds the first frame, state 1 advances one frame per
 * ScrollSpeedPerCharacter seconds, and state 2 holds the last frame, fades out and returns to
 * state 0. FAlpha carries the opacity to draw GetString's result with.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalvoVio.Text
{
	public class StringScroller
	{
		string TextToDisplay;
		float MaxLength;
		float HoldTimeBeforeScroll;
		float HoldTimeAtEndOfScroll;
		float ScrollSpeedPerCharacter;
		List<string> strings;
		bool WillScroll;
		float FadeOutTime, FadeInTime;
		public float FAlpha;


		#region Updaters & Variables
		float Timer;
		int CurrentArrayIndex, State;
		#endregion

		public StringScroller(float _MaxLength, float _HoldTimeBeforeScroll,float _HoldTimeAtEndOfScroll , float _ScrollSpeedPerCharacter,  string _TextToDisplay, SpriteFont font, float _FadeOutTime, float _FadeInTime,string ExtraText = "...")
		{
			FAlpha = 1;
			FadeInTime = _FadeInTime;
			FadeOutTime = _FadeOutTime;
			TextToDisplay = _TextToDisplay;
			MaxLength = _MaxLength;
			HoldTimeBeforeScroll = _HoldTimeBeforeScroll;
			HoldTimeAtEndOfScroll = _HoldTimeAtEndOfScroll;
			ScrollSpeedPerCharacter = _ScrollSpeedPerCharacter;

			if (font.MeasureString(TextToDisplay).X > _MaxLength)
			{
				WillScroll = true;

				strings = new List<string>();

				bool Finished = false;
				Vector2 ExtraTextDimensions = font.MeasureString(ExtraText);
				string TextToTrim;
				TextToTrim = TextToDisplay;

				int LastTextSplitLength = 0;
				while (!Finished)
				{
					bool NeedsTrimming = true;
					// Each pass trims the remaining text to the width left after the suffix and
					// appends an ellipsis when trimming happened. The loop ends at the first
					// remainder that fits untrimmed.
					string s = TextFunctions.TrimString(_MaxLength - ExtraTextDimensions.X, TextToTrim, font, false, out NeedsTrimming);

					if (NeedsTrimming)
						s += "...";

					strings.Add(s);

					LastTextSplitLength++;

					TextToTrim = "";

					for (int i = LastTextSplitLength; i < TextToDisplay.Length; i++)
					{
						TextToTrim += TextToDisplay[i].ToString();
					}

					if (!NeedsTrimming || TextToDisplay.Length == 0)
						Finished = true;
				}
			}
		}

		public void UpdateStringScroller(float DeltaTime)
		{
			if (WillScroll)
			{
				Timer += DeltaTime;

				if (State == 0)
				{
					// A zero FadeInTime never passes this test, so alpha goes straight to 1 with
					// no division.
					if (Timer < FadeInTime)
						FAlpha = Timer / FadeInTime;
					else
						FAlpha = 1;

					CurrentArrayIndex = 0;
					if (Timer > HoldTimeBeforeScroll + FadeInTime)
					{
						Timer = 0;
						State = 1;
						CurrentArrayIndex = 1;
					}
				}
				else if (State == 1)
				{
					// A large step can advance several frames at once: at 0.1 s per character, a
					// 0.25 s delta moves two frames and keeps 0.05 s.
					while (Timer > ScrollSpeedPerCharacter)
					{
						Timer -= ScrollSpeedPerCharacter;
						CurrentArrayIndex++;
						if (CurrentArrayIndex >= strings.Count)
						{
							CurrentArrayIndex = strings.Count - 1;
							State = 2;
							Timer = 0;
						}
					}
				}
				else if (State == 2)
				{
					CurrentArrayIndex = strings.Count - 1;

					if (Timer > HoldTimeAtEndOfScroll)
					{
						if (FadeOutTime > 0)
						{
							// With a 1 s hold and a 0.5 s fade, a timer of 1.25 s gives alpha 0.5.
							// A zero fade time skips this division and restarts at once.
							FAlpha = Timer - HoldTimeAtEndOfScroll ;
							FAlpha = 1 - FAlpha / FadeOutTime;
							if (FAlpha <= 0)
							{
								FAlpha = 0;
								Timer = 0;
								State = 0;
							}
						}
						else
						{
							Timer = 0;
							State = 0;
						}
					}
				}


			}
		}

		public string GetString()
		{
			// strings is only built for scrolling text, so short text must return here.
			if (!WillScroll)
				return TextToDisplay;

			return strings[CurrentArrayIndex];
		}
	}
}
