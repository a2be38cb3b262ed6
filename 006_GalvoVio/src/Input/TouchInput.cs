/*
 * Turns each frame's MouseTouch state into tap, touch, drag and swipe data in a reference
 * resolution. SetTouchInput is the per-frame entry. EmptyTouchInput refills the three four-slot
 * arrays with a -10000 sentinel, SetUpInputLocation fills them and tracks the start and current
 * touch, and DragInput and SwipeInput then get these fields, many by ref. A negative X anywhere
 * means empty, and -1000 marks no touch for TouchStartLocation and TouchLocation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using System;

namespace GalvoVio.Input
{
    public  class TouchInput
    {

        public Vector2 DragVectorThisFrame;

        public Vector2 GestureTapLocation;
        /// <summary>
        /// Slots hold only this frame's points, and readers test X &gt;= 0 to skip sentinels.
        /// Presses go in MultiTouchTapArray, and a qualifying release goes in slot 0 of
        /// ReleaseTapArray.
        /// </summary>
        public Vector2[] MultiTouchTapArray;
        public Vector2[] ReleaseTapArray;

        public Vector2[] MultiTouchTouchLocations;
        /// <summary>
        /// Bounds the scaling loop, so it must stay at most 4, the array size EmptyTouchInput uses.
        /// </summary>
        public int TouchLocationArrayLength;
        /// <summary>
        /// While set, SetTouchInput erases any release tap. It clears once a release is erased or
        /// once no touch remains.
        /// </summary>
        public bool CancelNextTapRelease;



        public Vector2 TouchStartLocation;
        public Vector2 TouchLocation;
        /// <summary>
        /// Copied before a release resets TouchStartLocation, so SwipeInput can still see where a
        /// just-released touch began.
        /// </summary>
        public Vector2 TouchSTartLocationLastFrameForReleaseSwipe;

        bool mousedownlastframe;
        bool mouseButtonDown;
        public float TotalDragLength;
        /// <summary>
        /// Gains DeltaTime for every pressed or moved touch seen in a frame and is zeroed on
        /// release.
        /// </summary>
        public float TouchTimeStamp;
        public Vector2 DragVector;
        public bool DragActive;
        public bool DragDraged;
        float DragSpeed;
        bool DragUsedAsSwipe;

        Vector2 TouchLocationLastFrame;

        public bool SwipeUp;
        public bool SwipeRight;
        public bool SwipeDown;
        public bool SwipeLeft;

        public bool RegisterSwipesOnReleaseOnly;

       int TouchCounter;
        bool DragHasCollided;

        int CurrentNumberofTouchesThisFrame;

        int releasecounter;

        int Touchlocationcntr;
        int TapLocationCounter;
        Vector2[] MultiTouchLocationsArrayLastFrame;

        public TouchInput()
        {
            CancelNextTapRelease = false;
            TouchLocationArrayLength = 4;
            // SetUpInputLocation takes a new start point only while TouchLocation.X is negative.
            TouchStartLocation = new Vector2(-1000f, -1000);
            TouchLocation = new Vector2(-1000, -1000);

            RegisterSwipesOnReleaseOnly = false;
        }

        public void SetTouchInput(float DeltaTime)
        {
            EmptyTouchInput();
            SetUpInputLocation(DeltaTime);
            DragInput.GetDrag(ref TouchStartLocation, TouchLocation, ref TouchLocationLastFrame, ref DragVectorThisFrame, ref DragVector, ref DragSpeed, ref DragActive, ref TotalDragLength, ref DragUsedAsSwipe);
            SwipeInput.SetSwipes(ref SwipeUp, ref SwipeRight, ref SwipeDown, ref SwipeLeft, TouchLocation, TouchStartLocation, ref TouchTimeStamp, RegisterSwipesOnReleaseOnly, MultiTouchTouchLocations, TouchLocationLastFrame, TouchSTartLocationLastFrameForReleaseSwipe);

            TouchLocationLastFrame = TouchLocation;
            if (CancelNextTapRelease)
            {
                for (int i = 0; i < ReleaseTapArray.Length; i++)
                {
                    if (ReleaseTapArray[i].X >= 0)
                    {
                        ReleaseTapArray[i] = new Vector2(-10000, -10000);
                        CancelNextTapRelease = false;
                    }
                }


                bool comletecancel = false;
                // The flag survives while any finger is down, so that touch's later release is the
                // one erased.
                for (int i = 0; i < MultiTouchTouchLocations.Length; i++)
                {
                    if (MultiTouchTouchLocations[i].X >= 0)
                    {
                        comletecancel = true;
                    }
                }
                if (!comletecancel)
                {
                    CancelNextTapRelease = false;
                }
            }
        }

        public void EmptyTouchInput(bool AlsoRemoveDrag = false)
        {
            if (AlsoRemoveDrag)
            {
                DragVectorThisFrame = new Vector2(0, 0);
            }


            // New arrays every call, so an array fetched in an earlier frame keeps its old
            // contents.
            MultiTouchTapArray = new Vector2[4];
            ReleaseTapArray = new Vector2[4];
            MultiTouchTouchLocations = new Vector2[4];
            for (int i = 0; i < 4; i++)
            {
                MultiTouchTouchLocations[i] = new Vector2(-10000f, -10000f);
                MultiTouchTapArray[i] = new Vector2(-10000f, -10000f);
                ReleaseTapArray[i] = new Vector2(-10000f, -10000f);
            }
            TapLocationCounter = 0;
            Touchlocationcntr = 0;

        }
        void SetUpInputLocation(float DeltaTime)
        {
            TouchCounter = 0;
            TouchSTartLocationLastFrameForReleaseSwipe = TouchStartLocation;
            bool gestureTapThisFrame = false;
            // Positions are collected in screen space and scaled only after the loop.
            TouchCollection touchCollection = MouseTouch.GetState();
            releasecounter = 0;


            foreach (TouchLocation tl in touchCollection)
            {
                if (tl.State == TouchLocationState.Released)
                {
                    releasecounter++;
                }

                if (tl.State == TouchLocationState.Pressed)
                {
                    GestureTapLocation = tl.Position;
                    gestureTapThisFrame = true;
                    // Touches past the fourth are left out of the arrays but still drive
                    // TouchLocation.
                    if (Touchlocationcntr < 4)
                    {
                        MultiTouchTouchLocations[Touchlocationcntr] = tl.Position;
                        Touchlocationcntr++;
                    }


                    if (TapLocationCounter < 4)
                    {
                        MultiTouchTapArray[TapLocationCounter] = tl.Position;
                        TapLocationCounter++;
                    }
                }
                if (tl.State == TouchLocationState.Moved)
                {
                    if (Touchlocationcntr < 4)
                    {
                        MultiTouchTouchLocations[Touchlocationcntr] = tl.Position;
                        Touchlocationcntr++;
                    }
                }


                if (tl.State == TouchLocationState.Pressed || tl.State == TouchLocationState.Moved)
                {
                    // Only the first pressed or moved touch after a release sets the start point.
                    // With several fingers, TouchLocation ends as the last one listed.
                    if (TouchLocation.X < 0)
                    {
                        TouchStartLocation = tl.Position;
                        TouchStartLocation = TouchStartLocation / Game1.ScreenResolution * Galvovio.ReferenceScreenRes;


                    }


                    TouchLocation = tl.Position;
                    // With a 2048 by 1536 screen and a 1024 by 768 reference, (1024, 768) becomes
                    // (512, 384).
                    TouchLocation = TouchLocation / Game1.ScreenResolution * Galvovio.ReferenceScreenRes;
                    TouchTimeStamp += DeltaTime;
                    TouchCounter++;

                }
                else if (tl.State == TouchLocationState.Released)
                {
                    // A release is a tap only under 1.3 seconds and 50 units of drag. The stored
                    // point is the last scaled TouchLocation, not the release position.
                    if (TouchTimeStamp < 1.3f && TotalDragLength < 50)
                    {
                        ReleaseTapArray[0] = TouchLocation;
                    }
                    TouchStartLocation = new Vector2(-1000f, -1000);
                    TouchLocation = new Vector2(-1000, -1000);
                    TouchTimeStamp = 0;
                    DragHasCollided = false;
                }

            }


            // Runs on raw coordinates, before the scaling below.
            if (Flags.PlatformIs3DS)
            {
                ModifyInputFor3DS();
            }

            // Scaled only when set this frame, since an older value is already scaled.
            if (gestureTapThisFrame && GestureTapLocation.X >= 0)
            {
                GestureTapLocation = GestureTapLocation / Game1.ScreenResolution * Galvovio.ReferenceScreenRes;
            }


            for (int i = 0; i < TouchLocationArrayLength; i++)
            {
                if (MultiTouchTouchLocations[i].X >= 0)

                {
                    MultiTouchTouchLocations[i] = MultiTouchTouchLocations[i] / Game1.ScreenResolution * Galvovio.ReferenceScreenRes;
                }
                if (MultiTouchTapArray[i].X >= 0)
                {
                    MultiTouchTapArray[i] = MultiTouchTapArray[i] / Game1.ScreenResolution * Galvovio.ReferenceScreenRes;
                }

            }
        }

        private void ModifyInputFor3DS()
        {
            if (MultiTouchTapArray[0].X > 0)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Sentinel slots pass unchanged, because a Y of -10000 never exceeds the
                    // threshold.
                    MultiTouchTapArray[i] = ModifyThisVector2For3DS(MultiTouchTapArray[i]);
                    MultiTouchTouchLocations[i] = ModifyThisVector2For3DS(MultiTouchTouchLocations[i]);
                }

                if (GestureTapLocation.Y > 240 * Flags.WindowsScreenResZoom_For3DS)
                {
                    GestureTapLocation = ModifyThisVector2For3DS(GestureTapLocation);
                }

            }

        }
        internal static Vector2 ModifyThisVector2For3DS(Vector2 ValueToModify)
        {
            // With zoom 2, a point with Y above 480 moves up 480 and left 80, so (100, 600)
            // becomes (20, 120).
            if (ValueToModify.Y > 240 * Flags.WindowsScreenResZoom_For3DS)
            {
                ValueToModify.X -= 40 * Flags.WindowsScreenResZoom_For3DS;
                ValueToModify.Y -= 240 * Flags.WindowsScreenResZoom_For3DS;
            }

            return ValueToModify;
        }
    }
}
