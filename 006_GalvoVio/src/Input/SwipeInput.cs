/*
 * Sets at most one of four swipe direction flags for a single touch gesture, clearing all four
 * first. A swipe needs enough travel and a TouchTimeStamp under 1.5. In release-only mode it
 * measures the last touched frame and fires only once every touch slot is empty.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalvoVio.Input
{
    internal class SwipeInput
    {


        internal static void SetSwipes(ref bool SwipeUp, ref bool SwipeRight, ref bool SwipeDown, ref bool SwipeLeft, Vector2 CurrentTouchLocation, Vector2 TouchStartLocation, ref float TouchTimeStamp, bool RegisterSwipesOnReleaseOnly, Vector2[] TouchLocations, Vector2 TouchLocationLastFrame, Vector2 TouchSTartLocationLastFrameForReleaseSwipe)
        {
            SwipeUp = false;
            SwipeRight = false;
            SwipeDown = false;
            SwipeLeft = false;

            // The threshold scales with screen width, e.g. 1920/32 = 60, while release-only mode
            // uses a fixed 10.
            float minSwipeLength = Game1.ScreenResolution.X / 32;
            if (RegisterSwipesOnReleaseOnly)
            {
                minSwipeLength = 10; //10
            }

            float maxSwipeTime = 1.5f;

            float SecondCheckLength = (CurrentTouchLocation - TouchStartLocation).Length();
            if (RegisterSwipesOnReleaseOnly)
            {
                // Release frame: the touch was live last frame and the current X is no longer
                // positive, so the length is taken from the last-frame start and position instead.
                if (TouchLocationLastFrame.X >= 0 && CurrentTouchLocation.X <= 0)
                {
                    SecondCheckLength = (TouchLocationLastFrame - TouchSTartLocationLastFrameForReleaseSwipe).Length();
                }
            }

            SecondCheckLength = Math.Abs(SecondCheckLength);

            if (SecondCheckLength > minSwipeLength)
            {
                if (TouchTimeStamp < maxSwipeTime)
                {
                    bool Passes = true;
                    if (RegisterSwipesOnReleaseOnly)
                    {
                        // Any touch still live blocks the swipe, so it fires only with every
                        // finger lifted.
                        for (int i = 0; i < TouchLocations.Length; i++)
                        {
                            if (TouchLocations[i].X >= 0)
                            {
                                Passes = false;
                            }
                        }

                    }

                    if (Passes)
                    {
                        Vector2 PositionUsed = CurrentTouchLocation;
                        if (RegisterSwipesOnReleaseOnly)
                        {
                            PositionUsed = TouchLocationLastFrame;
                        }

                        // Direction is measured from TouchSTartLocationLastFrameForReleaseSwipe in
                        // both modes; a larger vertical change picks up or down, with greater Y
                        // counting as down, and ties go horizontal. E.g. from (100,100) to
                        // (130,60): |dx| 30 < |dy| 40 and Y fell, so SwipeUp.
                        if (Math.Abs(PositionUsed.X - TouchSTartLocationLastFrameForReleaseSwipe.X) < Math.Abs(PositionUsed.Y - TouchSTartLocationLastFrameForReleaseSwipe.Y))
                        {
                            if (PositionUsed.Y > TouchSTartLocationLastFrameForReleaseSwipe.Y)
                            {
                                SwipeDown = true;
                            }
                            else
                            {
                                SwipeUp = true;
                            }

                        }
                        else if (PositionUsed.X > TouchSTartLocationLastFrameForReleaseSwipe.X)
                        {
                            SwipeRight = true;
                        }
                        else
                        {
                            SwipeLeft = true;
                        }
                    }

                }
            }


        }
    }
}
