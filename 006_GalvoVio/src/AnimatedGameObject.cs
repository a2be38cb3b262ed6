using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace GalvoVio
{
    /// <summary>
    /// Plays a sprite-sheet animation. Each frame is either a copy of a root rectangle shifted
    /// along the sheet, or an entry from a custom rectangle list.
    /// </summary>
    public class AnimatedGameObject : GameObject
    {
        //animation
        public bool IsAnimating;

        public float AnimationFrameRate;

        float CurrentAnimationFrameTime;


        int MaxFrames;
        public int Frame;

        Rectangle OriginalAnimationRootRectangle;


        public bool PingPong;
        int FrameIncrementor;

        public bool UseCustomRectangleList;
        public bool UseCustomRectangleAutoSetDrawOriginToCentre;

        Rectangle[] AnimationRectangleList;

        public bool PlayOnlyOnce;

        //there is a 1 pixel space between frames
        int AddSpaceBetweenFrames;

        public bool AnimationFinished;
        bool FramesAreOnMultipleRows;
        public int NumerOfFramesOnFirstRow;

        public AnimatedGameObject() : base()
        {
            IsAnimating = true;

            // Sheet frames sit one pixel apart by default. SetToHardTileWithNoSpace sets the gap
            // to zero for frames that touch.
            AddSpaceBetweenFrames = 1;
        }

        public void SetToHardTileWithNoSpace()
        {
            AddSpaceBetweenFrames = 0;
        }

        public void SetUpSimpleSnimation(int Frames, float FrameRate, Random rnd)
        {
            IsAnimating = true;
            // Uses the current DrawRect as frame zero. Passing the same min and max gives a fixed
            // frame time.
            this.SetUpAnimation(DrawRect, Frames, false, FrameRate, FrameRate, rnd, false, 0);
        }

        /// <summary>
        /// This sets up a new animation with a new base rectangle and the new amount of frames - this should be a cleared game object... it takes care of clearing the old animation and starting the new one
        /// </summary>
        /// <param name="RootAnimationRectangle"></param>
        /// <param name="FramesInAnimation"></param>
        /// <param name="StartOnRandomFrame"></param>
        /// <param name="FrameRateMin_deltaTime"></param>
        /// <param name="FrameRateMax_DeltaTime"></param>
        /// <param name="Rnd"></param>
        public void SetUpAnimation(Rectangle RootAnimationRectangle, int FramesInAnimation, bool StartOnRandomFrame, float FrameRateMin_deltaTime, float FrameRateMax_DeltaTime, Random Rnd, bool _FramesAreOnMultipleRows = false, int _NumerOfFramesOnFirstRow = 0)
        {

            FramesAreOnMultipleRows = _FramesAreOnMultipleRows;
            NumerOfFramesOnFirstRow = _NumerOfFramesOnFirstRow;

            // While IsAnimating is false, only the row settings above are stored. After
            // ForceSTopAndResetToFrameZero, set IsAnimating to true before calling this again.
            if (IsAnimating)
            {

                CurrentAnimationFrameTime = 0;


                // This clears ping-pong, so call SetPingPong after this method, not before.
                PingPong = false;

                FrameIncrementor = 1;

                OriginalAnimationRootRectangle = RootAnimationRectangle;

                MaxFrames = FramesInAnimation;


                if (StartOnRandomFrame == true)
                {
                    // The upper bound of Rnd.Next is exclusive, so the start frame is 0 to
                    // MaxFrames - 1.
                    Frame = Rnd.Next(0, this.MaxFrames);
                }
                else
                {
                    Frame = 0;
                }


                if (FrameRateMin_deltaTime != FrameRateMax_DeltaTime)// animation speed is a range
                {
                    // The range is kept to hundredths and truncated, and the max is exclusive. For
                    // example, 0.10 and 0.25 give 10 to 24, so a frame time of 0.10 to 0.24. A min
                    // above the max makes Rnd.Next throw.
                    int MinFloatAsInt = (int)(FrameRateMin_deltaTime * 100);
                    int MaxFloatAsInt = (int)(FrameRateMax_DeltaTime * 100);
                    AnimationFrameRate = (float)Rnd.Next(MinFloatAsInt, MaxFloatAsInt);
                    AnimationFrameRate *= 0.01f;
                }
                else// fixed speed
                {
                    // This is time per frame in DeltaTime units, not frames per second.
                    // UpdateAnimation compares it with the accumulated DeltaTime.
                    AnimationFrameRate = FrameRateMin_deltaTime; ;
                }


                SetAnimationDrawRectangle();

            }

        }

        /// <summary>
        /// gets the max frames that this animation uses
        /// </summary>
        /// <returns></returns>
        public int GetMaxFrames()
        {
            return MaxFrames;
        }

        public void ForceToFrame(int _Frame)
        {
            // The frame is not range checked. With a custom list, an index past its end throws.
            Frame = _Frame;
            CurrentAnimationFrameTime = (float)0;
            SetAnimationDrawRectangle();

        }

        public Rectangle GetBaseAnimationRectangle()
        {
            return OriginalAnimationRootRectangle;
        }

        public void SetBaseRectangle(Rectangle newRectangle)
        {
            OriginalAnimationRootRectangle = newRectangle;
        }

        /// <summary>
        /// Where possible, it is better to use custom rectangles then to use this feature which costs a bit more processing time
        /// </summary>
        public void SetPingPong()
        {
            // In ping-pong mode, Frame runs from 0 up to MaxFrames inclusive, so MaxFrames acts as
            // the last index. UpdateAnimation never reports an end of cycle in this mode.
            PingPong = true;
        }

        /// <summary>
        /// Stops the animation and goes to frame zero
        /// </summary>
        public void ForceSTopAndResetToFrameZero()
        {
            // UpdateAnimation does nothing until IsAnimating is set true again.
            this.IsAnimating = false;
            Frame = 0;
            this.SetAnimationDrawRectangle();
        }

        /// <summary>
        /// Instead of animating across a group of frames of art work from left to right,
        /// this sets it to use a group of individual frame art works of a named or auto set order
        /// There is no spaces assumed between art work
        /// </summary>
        /// <param name="frames"></param>
        public void SetToUseCustomRectangles(Rectangle[] frames, bool _UseCustomRectangleAutoSetDrawOriginToCentre = false)
        {
            UseCustomRectangleList = true;
            UseCustomRectangleAutoSetDrawOriginToCentre = _UseCustomRectangleAutoSetDrawOriginToCentre;
            // The frames are copied, so later changes to the caller's array do not alter the
            // animation. MaxFrames still comes from SetUpAnimation, so the list needs an entry for
            // every frame reached.
            AnimationRectangleList = new Rectangle[frames.Length];
            for (int ff = 0; ff < AnimationRectangleList.Length; ff++)
            {
                this.AnimationRectangleList[ff] = frames[ff];
            }
        }

        /// <summary>
        /// Returns true when a non-ping-pong sequence wraps or finishes.
        /// </summary>
        public bool UpdateAnimation(float DeltaTime)
        {
            bool EndOfCycle = false;
            if (IsAnimating)
            {


                this.CurrentAnimationFrameTime += DeltaTime;

                // Advances at most one frame per call.
                if (CurrentAnimationFrameTime > AnimationFrameRate)
                {


                    Frame += this.FrameIncrementor;



                    if (PingPong == true)//ping pong ant frame offset is -1!!!!!!
                    {
                        if (Frame > MaxFrames)
                        {
                            Frame -= 2;
                            this.FrameIncrementor = -1;
                        }
                        else if (Frame < 0)
                        {
                            if (PlayOnlyOnce == true)
                            {
                                // The step stays at -1, so the animation holds at frame zero
                                // without setting AnimationFinished.
                                Frame = 0;
                            }
                            else
                            {
                                Frame = 1;
                                this.FrameIncrementor = 1;
                            }
                        }
                    }
                    else
                    {
                        if (Frame >= MaxFrames)
                        {
                            if (PlayOnlyOnce == true)//we wont did want to catch the end of a non repeating animation
                            {
                                // Frame is left one past the last frame, but the early return
                                // skips the redraw, so DrawRect keeps the last frame. The frame
                                // time is not reduced, so every later call returns true again.
                                this.Frame = this.MaxFrames;
                                EndOfCycle = true;
                                AnimationFinished = true;

                                return EndOfCycle;
                            }
                            else
                            {
                                Frame = 0;
                            }
                            EndOfCycle = true;
                        }
                    }


                    SetAnimationDrawRectangle();


                    // The leftover time carries into the next frame. After a long hitch it is
                    // dropped instead of being caught up. For example, with a rate of 0.1 and a
                    // delta of 0.35, 0.25 remains, which is over a frame, so it becomes 0.
                    CurrentAnimationFrameTime -= this.AnimationFrameRate;

                    if (CurrentAnimationFrameTime > AnimationFrameRate)
                    {
                        CurrentAnimationFrameTime = 0;
                    }

                }
            }

            return EndOfCycle;
        }


        /// <summary>
        ///  frames should start at left and frame zero, and end at the right with x frames total, like this :  -- -- -- -- - 5 wide by two tall now
        /// </summary>
        public void SetAnimationDrawRectangle()
        {
            if (UseCustomRectangleList)
            {
                DrawRect = AnimationRectangleList[this.Frame];
                if (UseCustomRectangleAutoSetDrawOriginToCentre)
                {
                    SetDrawOriginToCentre();
                }
            }
            else
            {

                // With multiple rows, every row holds NumerOfFramesOnFirstRow frames, which must
                // be above zero or the modulo throws. For example, 5 per row and 32x32 frames with
                // a 1 pixel gap put frame 7 at Left + 66 and Top + 33.
                if ((FramesAreOnMultipleRows == true) && (Frame >= NumerOfFramesOnFirstRow))
                {
                    int xlocalFrame = Frame % NumerOfFramesOnFirstRow;
                    int Row = Frame / NumerOfFramesOnFirstRow;
                    this.DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + ((Frame % NumerOfFramesOnFirstRow) * (OriginalAnimationRootRectangle.Width + this.AddSpaceBetweenFrames)), OriginalAnimationRootRectangle.Top + (Row * (OriginalAnimationRootRectangle.Height + this.AddSpaceBetweenFrames)), OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
                }
                else
                {
                    // For example, a 32 wide frame with a 1 pixel gap puts frame 3 at Left + 99.
                    this.DrawRect = new Rectangle(OriginalAnimationRootRectangle.Left + (Frame * (OriginalAnimationRootRectangle.Width + this.AddSpaceBetweenFrames)), OriginalAnimationRootRectangle.Top, OriginalAnimationRootRectangle.Width, OriginalAnimationRootRectangle.Height);
                }
            }

        }
    }
}
