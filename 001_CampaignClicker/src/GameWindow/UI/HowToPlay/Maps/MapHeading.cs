/*
 * Builds the stacked text block at the top of a map page. The constructor fixes the heading and
 * milestone lines from the locked flag and the player's current objective. UpdateMapHeading
 * refreshes the three live lines from the player's live stats and timer. DrawMapHeading draws the
 * lines top to bottom, stepping a local copy of Offset down by the spacers. SetPositionsOnRotate
 * runs at the end of the constructor and again after each rotation to set scales, spacing and the
 * anchor point. On an unlocked page, Draw also prints Target_05 to Target_07, which only Update
 * fills, so Update must run before the first draw.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using CampaignClicker.Objectives;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class MapHeading : GameObject
    {
		string HeadText;

		float SmallYSpacer_01;
		string Milestone_02;

		
		float YSpacer_02;
		string Target_03;

	
		float YSpacer_03;
		string Target_04;

		float YSpacer_04;
		string Target_05;
		string Target_06;
		string Target_07;

		
		
		float TextScale3;
		float OtherTextScale;

		float SMallTexScale;

		bool DrawOtherSHit;

		bool IsComplete;

        public MapHeading(MapPages mappage,bool IsLocked,Player player)
        {
            SetAllColours(PageData.GetPageColour(InfoHelpPageType.None, false, mappage));

			Target_03 = " ";
			DrawOtherSHit = false;

            if (IsLocked)
            {
				this.SetAlpha(0.5f);

				HeadText = "LOCKED";
				Milestone_02 = "COMPLETE PREVIOUS MILESTONES TO UNLOCK";
            }
            else
            {
				IsComplete = false;
				// The page counts as complete once the current objective is past this page's entry
				// in ObjectivesByType_Totals, indexed by page number; with a total of 10, an
				// objective of 11 is complete but 10 is not.
				if (player.stats.CurrentObjective > ObjectiveData.ObjectivesByType_Totals[(int)mappage])
				{
					IsComplete = true;
				}

				

				DrawOtherSHit = true;
                HeadText = PageData.GetMapPagesToString(mappage);
                // The objective is used as an index only when it falls inside the entry list.
                if (player.stats.CurrentObjective>=0&& player.stats.CurrentObjective<ObjectiveData.objectiveentries.Count)
                {
                    Milestone_02 = "NEXT MILESTONE:";
                    Target_03 = ObjectiveData.objectiveentries[player.stats.CurrentObjective].Name;
                    Target_04 = "AT " + ObjectiveData.objectiveentries[player.stats.CurrentObjective].CalculatedPopulation;
					// On a finished page the next-milestone text is replaced by the page name and
					// "COMPLETE"; Target_04 becomes a space, so the lines still draw as blanks.
					if (IsComplete)
					{
						// The ?? turns a null page name into an empty string before the Wyoming
						// override.
						Milestone_02 = PageData.GetMapPagesToString(mappage) ?? "";
						if (mappage == MapPages.Wyoming)
						{
							Milestone_02 = "STATE OF WYOMING";
						}
						Target_03 = "COMPLETE";
						Target_04 = " ";
					}
                }
                else
                {
                    // A count at or past the end of the list means every objective is done, so one
                    // closing line replaces the milestone text.
                    if (player.stats.CurrentObjective >=ObjectiveData.objectiveentries.Count)
                    {
                        Milestone_02 = " ";
                        Target_03 = "SELVANEX UNIVERSE IS COMPLETE";
                    }
                }
            }
			


			this.SetPositionsOnRotate();
        }
		public void UpdateMapHeading(Player player, float DeltaTime)
		{
			// The remaining-votes text is shown only while progress is below 1; from 1 upward a
			// fixed message replaces it.
			if (player.livestats.LandslideProgress < 1)
			{
				Target_05 = player.livestats.RemainingString + " VOTES REMAINING";
			}
			else
			{
				Target_05 ="LANDSLIDE ALREADY EARNED";
			}
			Target_06 = player.livestats.LandslideProgressPercent_AsString + "% VOTES EARNED";

			Target_07 = "TIME LEFT:" + player.vtimer.GetTimeUntilEndOfDay();
		}

        public void DrawMapHeading(Vector2 Offset, float MasterAlpha)
        {

			// RT scales every line except the heading down to 80 percent in landscape.
			float RT = 1;
			if (GalvoVio.Orientation.IsLandscape)
			{

				RT = 0.8f;
			}
			TextFunctions.DrawJustifiedText(HeadText, scale, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer,false,true);
			// Offset is a copied Vector2 parameter, so moving it down only positions the following
			// lines within this call.
			Offset.Y += SmallYSpacer_01;
			TextFunctions.DrawJustifiedText(Milestone_02, SMallTexScale* RT, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, true);
			if (DrawOtherSHit == true)
			{
				Offset.Y += YSpacer_02;
				
				// The landscape spacer is added twice: 20 plus 20 gives 40, against a single 35 in
				// portrait.
				if (GalvoVio.Orientation.IsLandscape)
				{
					Offset.Y += YSpacer_02;
				}
				
				TextFunctions.DrawJustifiedText(Target_03, OtherTextScale* RT, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, true);


				Offset.Y += YSpacer_03;
				if (GalvoVio.Orientation.IsLandscape)
				{
					Offset.Y += 10;
				}

				TextFunctions.DrawJustifiedText(Target_04, TextScale3 * RT, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, true);

				// Two spacers leave an empty row between the milestone lines and the three
				// live-stat lines.
				Offset.Y += YSpacer_04;
				Offset.Y += YSpacer_04;

				TextFunctions.DrawJustifiedText(Target_05, TextScale3 * RT, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, true);
				Offset.Y += YSpacer_04;


				TextFunctions.DrawJustifiedText(Target_06, TextScale3 * RT, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, true);
                Offset.Y += YSpacer_04;


				TextFunctions.DrawJustifiedText(Target_07, TextScale3 * RT, vLocation + Offset, GetColour(), fAlpha * MasterAlpha, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, true);

			}

			
        }

		public void SetPositionsOnRotate()
		{
			// The four base sizes 0.5, 0.4, 0.3 and 0.2 give the heading, target, stat and small
			// lines; only the heading gets the extra landscape multiplier.
			scale = Rendering.OrientationMath.GetScaleToMatchRotation(0.5f, false);
			OtherTextScale = Rendering.OrientationMath.GetScaleToMatchRotation(0.4f, false);
			TextScale3 = Rendering.OrientationMath.GetScaleToMatchRotation(0.3f, false);
			SMallTexScale = Rendering.OrientationMath.GetScaleToMatchRotation(0.2f, false);
            if (GalvoVio.Orientation.IsLandscape)
            {
                scale *= Galvovio.ScreenRationReductionMultiplier.Y;
            }


            vLocation = new Vector2(GFXElements.SCREEN_WIDTH*0.5f, 80);

			SmallYSpacer_01 = 40;
			YSpacer_02 = 35;
			YSpacer_03 = 35;
			YSpacer_04 = 35;

			// Landscape shrinks only the spacer before Target_03; DrawMapHeading then doubles it.
			if (GalvoVio.Orientation.IsLandscape)
			{
				YSpacer_02 = 20;
			}
		}

    }
}
