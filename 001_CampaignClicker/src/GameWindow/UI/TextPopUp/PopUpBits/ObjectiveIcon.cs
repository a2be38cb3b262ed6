/*
 * Shows the current objective's icon with lines of text below it: the time left in the campaign,
 * and either the next milestone's population or a message that the final objective is reached. In
 * landscape, Text[0] holds the time and Text[1] the milestone. In portrait, the time is split over
 * Text[0] and Text[1] and the milestone goes to Text[2]. SetPositionsOnRotate picks the slot, gaps
 * and scales, UpdateObjectiveIcon fills the time lines, and drawing steps down from the icon by
 * BiGGap and then SmallGap.
 */
using System;
using System.Linq;
using CampaignClicker.Objectives;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.TouchInputting;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class ObjectiveIcon : GameObject
    {
        /// <summary>
        /// Five slots, of which at most three are written or drawn here.
        /// </summary>
        string[] Text;
        float TextScale;

        float BiGGap;
        float SmallGap;
        string NextObj;

        public ObjectiveIcon(int Index)
        {
            // Index must be a valid position in objectiveentries.
            DrawRect = ObjectiveData.objectiveentries[Index].DrawRect;
            vLocation = new Vector2(512, 400);


            SetDrawOriginToCentre();

            Text = new string[5];

            // The last entry has no successor, so it gets the final-objective message instead of a
            // milestone.
            if (Index + 1 < ObjectiveData.objectiveentries.Count)
            {
                NextObj = "NEXT MILESTONE " + ObjectiveData.objectiveentries[Index+1].CalculatedPopulation;
            }
            else
            {
                NextObj = "YOU HAVE REACHED THE ULTIMATE OBJECTIVE!";
            }

            vLocation = new Vector2(512, 300);

            // Called from the constructor, so the gaps, scales and the NextObj slot are set before
            // the first update or draw.
            SetPositionsOnRotate();
           
        }

        public void UpdateObjectiveIcon(Player player)
        {
            if (Orientation.IsLandscape)
            {
                // Landscape fits the whole time message on one line, because Text[1] holds the
                // milestone.
                Text[0] = "YOU HAVE " + player.vtimer.GetTimeUntilEndOfDay()+" LEFT IN THIS CAMPAIGN!";
            }
            else
            {
                Text[0] = "YOU HAVE " + player.vtimer.GetTimeUntilEndOfDay();
                Text[1] = "LEFT IN THIS CAMPAIGN!";
            }
        }

        public void DraweObjectiveIcon(Vector2 Offset)
        {
            // The origin is recentred before each draw.
            SetDrawOriginToCentre();
            Draw(AssetContainer.pointspritebatchTopLayer, AssetContainer.IconsSheet, Offset);

            Vector2 drawpointforstring = vLocation + Offset;
            // Worked example in portrait: with vLocation (0,250), lines land at Y 340, then 340 +
            // 28 = 368, then 368 + 40 = 408, relative to the offset.
            drawpointforstring.Y += BiGGap;

            TextFunctions.DrawJustifiedText(Text[0],TextScale*Galvovio.ScreenRationReductionMultiplier.Y * FlagSettings.TextSizeMultiplierForLandscapePlatforms, drawpointforstring, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);

            if (Orientation.IsLandscape)
            {
                drawpointforstring.Y += SmallGap;
            }
            else
            {
                drawpointforstring.Y += SmallGap*0.7f;
                
            }

            
            TextFunctions.DrawJustifiedText(Text[1], TextScale * Galvovio.ScreenRationReductionMultiplier.Y * FlagSettings.TextSizeMultiplierForLandscapePlatforms, drawpointforstring, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);

            drawpointforstring.Y += SmallGap;
            // The third line is drawn only in portrait, where it holds the milestone.
            if (!Orientation.IsLandscape)
            {
                TextFunctions.DrawJustifiedText(Text[2], TextScale * Galvovio.ScreenRationReductionMultiplier.Y * FlagSettings.TextSizeMultiplierForLandscapePlatforms, drawpointforstring, GetColour(), fAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer);
            }


            if (Orientation.IsLandscape)
            {
                drawpointforstring.Y += SmallGap;
            }
            else
            {
                drawpointforstring.Y += SmallGap * 0.7f;
            }
        }

        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(4, false);
            TextScale = OrientationMath.GetScaleToMatchRotation(0.5f, false);

            if (Orientation.IsLandscape)
            {
                SmallGap = 60;
                vLocation = new Vector2(0, 300);

                BiGGap = 120;
            }
            else
            {
                BiGGap = 90;
                SmallGap = 40;
                vLocation = new Vector2(0, 250);

                // Portrait text is enlarged by the portrait width multiplier after the rotation
                // scale.
                TextScale *= Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }

            // The milestone slot depends on orientation. After a rotation, the slot it left keeps
            // its old text until UpdateObjectiveIcon rewrites it.
            if (!Orientation.IsLandscape)
            {
                Text[2] = NextObj;
            }
            else
            {
                Text[1] = NextObj;
                
            }

        }

    }
}
