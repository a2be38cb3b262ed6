/*
 * Shows a clock sprite with the time left in the day below it, at the left of the counter area.
 * Tapping it opens a time-hint pop-up. The constructor reads the time text once, and each update
 * refreshes it and moves the slide-in lerper. Hover and tap are tested only once the lerper has
 * settled. SetPositionsOnRotate places the clock, and the text position is derived from the
 * clock's, so it must run before drawing gives correct positions.
 */
using CampaignClicker.AdvertGames;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class TimeCounter : GameObject
    {
        /// <summary>
        /// This shared rectangle is assigned to Clock first, then the constructor replaces it with
        /// a different sprite rectangle.
        /// </summary>
        internal static Rectangle ClockRect = new Rectangle(176, 534, 11, 11);

        string Progress_string;

        GameObject Clock;

        GameObject StringToDraw_GameObject;

        float BaseY;

        CounterLerperManager lerper;

        Vector2 ExtraOffsetForLandscape;

        Vector2 OffsetForCenterPoint;

        TimeCounterMouseOver timecounterMouseOver;

        public TimeCounter(Player player, float baseY)
        {
            lerper = new CounterLerperManager(Gameflags.UI_TimeRemainingIsActive, false);

            BaseY = baseY;

            Clock = new GameObject();
            Clock.DrawRect = ClockRect;

            StringToDraw_GameObject = new GameObject();

            Progress_string = player.vtimer.GetTimeUntilEndOfDay();

            Clock.DrawRect = new Microsoft.Xna.Framework.Rectangle(43, 627, 41, 11);

            // Moves the hit-test point from the clock's top-left anchor so the 180 by 60 box
            // covers the clock and its text.
            OffsetForCenterPoint = new Vector2(40, 25);

            timecounterMouseOver = new TimeCounterMouseOver();
        }

        public void UpdateTimeCounter(Player player, float DeltaTime, bool CountersAreDisabled, Vector2 CounterOffset, Vector2 UIOffset)
        {
            CounterOffset += ExtraOffsetForLandscape;
            CounterOffset.X += UIOffset.X;

            lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_TimeRemainingIsActive);


            // The text is rebuilt every update, so the shown time follows the timer even while the
            // counter is hidden.
            Progress_string = player.vtimer.GetTimeUntilEndOfDay();

            // Only tested at a lerper offset of exactly 0. At other offsets,
            // timecounterMouseOver.bActive keeps whatever value it had last.
            if (lerper.Offset.X == 0)
            {
                UISizeContainer.ScaleThis(0, Clock);
                UISizeContainer.ScaleThis(1, StringToDraw_GameObject);

                timecounterMouseOver.bActive = MathStuff.CheckPointCollision(true, Clock.vLocation + lerper.Offset + CounterOffset + OffsetForCenterPoint, 1, 180, 60, player.inputmap.MousePosition);

                if (player.player.touchinput.MultiTouchTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, Clock.vLocation + lerper.Offset + CounterOffset + OffsetForCenterPoint, 1, 180, 60, player.player.touchinput.MultiTouchTapArray[0]) == true)
                {
                    // Not shown during an advert mini-game or over another pop-up. The tap is not
                    // consumed here.
                    if (AdvertGameManager.AdvertGameIsActive == false && TextPopUpManager.GetPopUpIsActive() == false)
                    {
                        PopUpData newpopup = new PopUpData();
                        newpopup.SetUpForTimeHint();
                        TextPopUpManager.ActivatePopUp(newpopup);
                    }
                }
                UISizeContainer.ResetThis(0, Clock);
                UISizeContainer.ResetThis(1, StringToDraw_GameObject);
            }
        }

        public void DrawTimeCounter(Vector2 CounterOffset, Vector2 UIOffset)
        {
            CounterOffset += ExtraOffsetForLandscape;
            CounterOffset.X += UIOffset.X;

            if (lerper.Offset.X > -599)
            {
                UISizeContainer.ScaleThis(0, Clock);
                UISizeContainer.ScaleThis(1, StringToDraw_GameObject);

                if (Gameflags.HasMouseOver == true)
                {
                    timecounterMouseOver.DrawTimeCounterMouseOver(lerper.Offset + CounterOffset, Clock);
                }

                Clock.Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, lerper.Offset + CounterOffset);


                // The text is drawn twice: first in black, shifted by TextScaleOne as a shadow,
                // then in the clock's colour on top.
                TextFunctions.DrawTextWithDropShadow(Progress_string, SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier, StringToDraw_GameObject.vLocation + CounterOffset + lerper.Offset + new Vector2(SnappedPixelScale.TextScaleOne), Color.Black, Clock.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);

                TextFunctions.DrawTextWithDropShadow(Progress_string, SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier, StringToDraw_GameObject.vLocation + CounterOffset + lerper.Offset, Clock.GetColour(), Clock.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);


                UISizeContainer.ResetThis(0, Clock);
                UISizeContainer.ResetThis(1, StringToDraw_GameObject);
            }
        }

        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            ExtraOffsetForLandscape = Vector2.Zero;

            // The clock and the text share one snapped scale, so the text layout scales with the
            // clock.
            Clock.scale = OrientationMath.GetResolutionSnappedScaleToMatchRotation(3);
            StringToDraw_GameObject.scale = OrientationMath.GetResolutionSnappedScaleToMatchRotation(3);

            Clock.vLocation = new Vector2(10, OrientationMath.GetVerticalDifferenceBetweenTwoObjects(BaseY, true));

            if (Orientation.IsLandscape == false)
            {
                Clock.vLocation.Y *= Galvovio.Portrait_ScreenRationReductionMultiplier.Y;


                Clock.vLocation.Y *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                StringToDraw_GameObject.vLocation = Clock.vLocation;
                // The 55-pixel gap is added before both positions are multiplied by
                // ExtraMultiplierForPixelScale, so the gap grows with that multiplier too.
                StringToDraw_GameObject.vLocation.Y += 55 * Galvovio.ScreenRationReductionMultiplier.Y;

                StringToDraw_GameObject.vLocation.Y *= ExtraMultiplierForPixelScale;

                Clock.vLocation.Y *= ExtraMultiplierForPixelScale;
            }
            else
            {
                Clock.vLocation.X = 42;
                StringToDraw_GameObject.vLocation = Clock.vLocation;
                // In landscape, the text sits 30 pixels, scaled by the upwards ratio, below a
                // clock fixed at X = 42.
                StringToDraw_GameObject.vLocation.Y += 30 * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }
}
