/*
 * Two builders are allocated full of spaces and filled in place by index as letters are revealed.
 * builder receives every character, including the '^' cursor marker, while builderNoCursor leaves
 * that slot blank; the line maker draws builderNoCursor. UpdateTeleText must be called each frame
 * with the elapsed time, and it returns true exactly once, when the hold time after the last
 * letter has passed.
 */
using System.Text;
using Microsoft.Xna.Framework;

namespace GalvoVio.Text

{
    /// <summary>
    /// -------  TELETEXT CLASS  --------
    /// 
    /// Outputs a single line of text, character-by-character, and holds for the time you specify at the end.
    /// Can be a new line or the end of a list of sentences
    /// </summary>
    public class TeleText
    {
        public System.Text.StringBuilder builder;

        public System.Text.StringBuilder builderNoCursor;

        public string TargetString;

        private float NextLetterTimer;
        private float TimeBetweenLetters;
        private float HoldTime;

        public bool IsComplete;
        public bool ShowCursorAtEnd;

        private int LetterCounter;

        public bool LineComplete_ExcludimgHoldTime;

        public TeleText(string StringYouPlanToWrite, float TextRate, float HoldTimeAtEnd, bool DrawCursor)
        {
            // Both builders start as a fixed run of spaces, grown two at a time until at least as
            // long as the text, so that characters can be written by index. As a result, drawn
            // strings carry trailing spaces.
            string buffer = "                                                                                                      ";

            while (buffer.Length < StringYouPlanToWrite.Length)
            {
                buffer += "  ";
            }

            builder = new System.Text.StringBuilder(buffer);
            builderNoCursor = new StringBuilder(buffer);

            TargetString = StringYouPlanToWrite;

            LetterCounter = 0;
            TimeBetweenLetters = TextRate;
            HoldTime = HoldTimeAtEnd;

            IsComplete = false;
            LineComplete_ExcludimgHoldTime = false;

            ShowCursorAtEnd = DrawCursor;

            
        }



        /// <summary>
        /// Fills the rest of builderNoCursor at once but leaves builder and IsComplete unchanged;
        /// the next UpdateTeleText call goes straight to the hold phase.
        /// </summary>
        public void SetLineComplete()
        {
            while (LetterCounter < TargetString.Length)
            {

                if (TargetString[LetterCounter] != '^')
                {
                    builderNoCursor[LetterCounter] = TargetString[LetterCounter];
                }

                LetterCounter += 1;
            }
        }

        public bool UpdateTeleText(float DeltaTime)
        {
            bool EndOfString = false;

            NextLetterTimer += DeltaTime;

            bool breaker = false;

            // Several letters can appear in one call: with a 0.02 s rate and a 0.05 s frame, two
            // letters are written and 0.01 s carries over.
            while (NextLetterTimer > TimeBetweenLetters && breaker == false && IsComplete == false)
            {
                if (LetterCounter < TargetString.Length)
                {
                    NextLetterTimer -= TimeBetweenLetters;
                    builder[LetterCounter] = TargetString[LetterCounter];

                    if (TargetString[LetterCounter] != '^')
                    {
                        builderNoCursor[LetterCounter] = TargetString[LetterCounter];
                    }

                   

                    LetterCounter += 1;
                }
                else
                {
                    LineComplete_ExcludimgHoldTime = true;

                    if (IsComplete == false)
                    {
                        // After the last letter, the leftover time keeps building until it passes
                        // HoldTime; a HoldTime of -1 holds forever.
                        if (NextLetterTimer > HoldTime && HoldTime != -1.0f)
                        {
                            breaker = true;
                            NextLetterTimer = 0;



                            IsComplete = true;

                            EndOfString = true;
                        }
                        else
                        {
                            breaker = true;
                        }
                    }
                }
            }
            return EndOfString;
        }

        private float CursorTimer;
        /// <summary>
        /// Static, so all TeleText instances share one blink state. Each UpdateFlashingCursor call
        /// counts down that instance's own timer and flips the shared state every 0.2 s.
        /// </summary>
        internal static bool DisplayingCursorNow;

        public void UpdateFlashingCursor(float DeltaTime)
        {
            CursorTimer -= DeltaTime;

                if (CursorTimer < 0)
                {
                    CursorTimer = 0.2f;
                    DisplayingCursorNow = !DisplayingCursorNow;
                }
        }
    }
}
