/*
 * Draws the running vote total and, below it, the per-second rate as two drop-shadowed text lines,
 * each sliding in and out with its own lerper. UpdateGoldCounter advances both lerpers and pulls
 * both strings from the player every frame. DrawGoldCounter only renders what the last update
 * stored, so an update must run first or the strings are still null. SetPositionsOnRotate places
 * this object and the GPS object for the current orientation and has to run again after each
 * rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using CampaignClicker;
using GalvoVio;

namespace CampaignClicker.GameWindow.UI.Counters
{
	//===================VOTE COUNTER
    class GoldCounter : GameObject
    {
        /// <summary>
        /// Slide controller for the total line; its Offset is added to the draw position, and its X
        /// decides whether the line is drawn at all.
        /// </summary>
        private CounterLerperManager lerper;
        private CounterLerperManager VPSlerper;
        /// <summary>
        /// Holds only the position, scale and colour of the rate line; it is never drawn as a
        /// sprite itself.
        /// </summary>
        private GameObject GPS;

        private string ValueToDraw;
        private string GoldPerSecpnd;

        private bool DrawFullString;

        public GoldCounter()
        {
			lerper = new CounterLerperManager(Gameflags.UI_VotesCollectedIsActive, false);
            VPSlerper = new CounterLerperManager(Gameflags.UI_VotesCollected_VPS_IsActive, false);

            GPS = new GameObject();


            GPS.SetAllColours(CampaignClicker.GenericUI.ColourData.GoldTextColour);
            GPS.SetAllColours(1f, 1f, 1f);

            this.SetAllColours(GenericUI.ColourData.GoldTextColour);

            DrawFullString = true;
        }

        public void UpdateGoldCounter(float DeltaTime, Player player, bool CountersAreDisabled)
        {
			lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_VotesCollectedIsActive);
            VPSlerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_VotesCollected_VPS_IsActive);

            ValueToDraw = player.idlemathmanager.GetValueToDraw();
            ValueToDraw = GalvoVio.Text.StringUtils.FormatNumberWithCommas(ValueToDraw);
            GoldPerSecpnd = player.buildingstatuses.GoldPerSecondForDrawing;

            // Short rate strings get the long suffix and longer ones the short suffix: "999"
            // becomes "999 VOTES PER SEC", while "1,234", at five characters, gets " V.P.S.".
            if (GoldPerSecpnd.Length < 5)
            {
                GoldPerSecpnd += " VOTES PER SEC";
            }
            else
            {
                GoldPerSecpnd += " V.P.S.";
            }
        }

        public void DrawGoldCounter(Vector2 Offset, Vector2 CounterOffset)
        {
			// CounterOffset is folded into Offset once, so both lines below get the same shift.
			Offset += CounterOffset;

			// Index 0 sizes the total and index 1 the rate object; each ScaleThis here has a
			// matching ResetThis with the same index and object at the end, and that pairing must
			// stay intact if draws are added.
			UISizeContainer.ScaleThis(0, this);
			UISizeContainer.ScaleThis(1, GPS);

            // A lerper X of -599 or less counts as slid off and the text is skipped; -600 draws
            // nothing, -598 still draws.
            if (lerper.Offset.X > -599.0f)
            {
                GalvoVio.TextFunctions.DrawTextWithDropShadow(ValueToDraw, this.scale,
                    this.vLocation + Offset + lerper.Offset, this.GetColour(), this.fAlpha,
                    AssetContainer.OutlineFont, AssetContainer.pointspritebatch, false, false);
            }

            if (VPSlerper.Offset.X > -599.0f)
            {
                // When the live time check has flagged an error, a fixed warning replaces the rate
                // line in the same place and size.
                if (IdleMath.LiveTimeManager.LiveTimeManager.TimeError == true)
                {
                    GalvoVio.TextFunctions.DrawTextWithDropShadow("time error, clock was set to the future, wait 24 HOURS",
                        GPS.scale,
                        GPS.vLocation + Offset + VPSlerper.Offset, this.GetColour(), this.fAlpha,
                        AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                }
                else
                {
                    GalvoVio.TextFunctions.DrawTextWithDropShadow(GoldPerSecpnd,
                        GPS.scale,
                        GPS.vLocation + Offset + VPSlerper.Offset, this.GetColour(), this.fAlpha,
                        AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);

                    //Draw it flashing on top
                    if (Gameflags.FlashingVPS == true && GalvoVio.Objects.FlashingAlpha.Medium.fAlpha > 0.8f)
                    {
                        GalvoVio.TextFunctions.DrawTextWithDropShadow(GoldPerSecpnd,
                        GPS.scale,
                        GPS.vLocation + Offset + VPSlerper.Offset, Color.White, this.fAlpha,
                        AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                    }
                }
            }

			UISizeContainer.ResetThis(0, this);
			UISizeContainer.ResetThis(1, GPS);

        }

        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            this.scale = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(2.0f);
            GPS.scale = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(3.0f);
            
            vLocation = new Vector2(10.0f, GalvoVio.Rendering.OrientationMath.GetVerticalDifferenceBetweenTwoObjects(17.0f, true));

            if (GalvoVio.Orientation.IsLandscape == true)
            {
                vLocation.X = 40.0f;

                // In landscape the rate line copies the total's position, then moves 4 px right
                // and 50 px times the upward ratio multiplier down.
                GPS.vLocation = this.vLocation;
                GPS.vLocation.X += (4.0f);
                GPS.vLocation.Y += (50.0f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {
                vLocation.Y *= GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant * GalvoVio.Galvovio.Portrait_ScreenRationReductionMultiplier.Y;

                // GPS is copied before the ExtraMultiplierForPixelScale step below, so only the
                // total line's Y gets that multiplier. The rate line keeps an offset of 25 × scale
                // × ratio multiplier below the unmultiplied position.
                GPS.vLocation = vLocation;
                GPS.vLocation.Y += (25.0f * this.scale * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y);

                vLocation.Y *= ExtraMultiplierForPixelScale;
            }
        }
    }//counter
}//namespace
