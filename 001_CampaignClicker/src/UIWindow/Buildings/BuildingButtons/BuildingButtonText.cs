/*
 * Builds and draws the text on a building button: the localized name with a purchase count, and
 * the cost of the next building. RefreshCount turns the count and cost into strings and calls
 * SetUpString, which trims the name with '...' to fit a width budget. A rotation changes that
 * budget and re-runs the trim. Until BecomeKnown is called the name is drawn as '???', and colour
 * and alpha targets switch whenever affordability flips. Text is positioned from
 * BuildingButtonIcon.TextOffset, so the icon layout must have run first.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio.Text;
using GalvoVio.Rendering;
using CampaignClicker.Localization.Languages;
using CampaignClicker.Localization;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.GenericUI;
using CampaignClicker.UIWindow.Buildings;

namespace CampaignClicker.UIWindow.Buildings.BuildingButtons
{
    class BuildingButtonText
    {
        StringID BuildingName;
        string Count;
        GameObject BuildingNameObj;
        GameObject CostForNext;
        string Cost;
        string CostAsNumber;
        bool ForceSetColour;
        bool IsKnown;
        int IndexForBuildingPairFromArray;

        /// <summary>
        /// Holds the possibly truncated display name. SetUpString re-reads the full localized name
        /// each time before trimming it.
        /// </summary>
        string BuildingNameString;
        /// <summary>
        /// The count as last refreshed, kept so SetUpString can fall back to a bare 'x' count when
        /// even the count alone is too wide.
        /// </summary>
        long BuildingCountCopied;
        float ScaleForText;
        bool DrawCOstAsJustNumber;

        public BuildingButtonText(BuildingType buildingtype, Player player, long BuildingsPurchased, int _IndexForBuildingPairFromArray, bool IsAtMax)
        {
            DrawCOstAsJustNumber = false;
            IndexForBuildingPairFromArray = _IndexForBuildingPairFromArray;
            BuildingName = BuildingData.BuildingData.GetBuildingTypeToStringIDForName(buildingtype);
            BuildingNameString = Localization.Localization.GetText(" ", (int)BuildingName);
            // The cost lookup takes IndexForBuildingPairFromArray by ref, so the lookup can update
            // the stored index.
            RefreshCount(BuildingsPurchased, player.buildingstatuses.GetBuildingCost(buildingtype, ref IndexForBuildingPairFromArray, player, true),IsAtMax);

            BuildingNameObj = new GameObject();
            BuildingNameObj.SetAllColours(ColourData.DisabledGray);
            CostForNext = new GameObject();
            Cost = Localization.Localization.GetText(" ", (int)StringID.Cost_forBuilding);
            BuildingCountCopied = BuildingsPurchased;

            // SetPositionsOnRotate writes BuildingNameObj, so it runs only after the objects are
            // created.
            SetPositionsOnRotate();

            IsKnown = false;
        }


        public void Appear(bool Instant)
        {
            float SpeedOAppearance = 0.1f;
            if (Instant)
            {
                SpeedOAppearance = 0;
            }
            BuildingNameObj.SetAlpha(false, SpeedOAppearance, 0, 1);
        }

        public void BecomeKnown(bool Instant, Player player, BuildingType buildingtype, bool IsAtMax)
        {
            IsKnown = true;
            float SpeedOAppearance = 0.1f;
            if (Instant)
            {
                SpeedOAppearance = 0;
            }
            BuildingNameObj.SetAlpha(true, SpeedOAppearance, 0, 1);
            RefreshCount(player.buildingstatuses.GetNumberBuilt(buildingtype), player.buildingstatuses.GetBuildingCost(buildingtype, ref IndexForBuildingPairFromArray, player,true),IsAtMax);
            ForceSetColour = true;
        }

        public void RefreshCount(long BuildingsPurchased,UInt64 CostToBuy, bool IsAtMax)
        {
            // Zero purchases show no count. Otherwise five purchases show ' x5'.
            if (BuildingsPurchased == 0)
            {
                Count = "";
            }
            else{
               Count = " x" + BuildingsPurchased;
            }
            BuildingCountCopied = BuildingsPurchased;
            CostAsNumber = " " + CostToBuy;
            DrawCOstAsJustNumber = false;
            // A cost whose ' ' + digits string reaches 13 times the portrait reduction multiplier,
            // cast down to int, switches to the compact 'c' + digits form. Example: with a
            // multiplier of 1, ' 123456789012' is 13 characters, so it becomes 'c123456789012'.
            float MaxSize = 13 * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            if (CostAsNumber.Length >= (int)MaxSize)
            {
                DrawCOstAsJustNumber = true;
                CostAsNumber = "c" + CostToBuy;
            }
            // At max, the count becomes 'MAX/5' for five purchases, replacing the zero-or-count
            // form chosen above.
            if (IsAtMax)
            {
                Count = "MAX/" + BuildingsPurchased;
            }
            SetUpString();
        }

        void SetUpString()
        {
            BuildingNameString = Localization.Localization.GetText(" ", (int)BuildingName);
            // The width budget is 65 scaled by the orientation multiplier and is compared against
            // the unscaled MainFont width of name plus count.
            Vector2 CountVector = AssetContainer.MainFont.MeasureString(BuildingNameString + Count);
            Vector2 JustCountVector = AssetContainer.MainFont.MeasureString(Count);
            float MaxWidth = 65;

            if (Orientation.IsLandscape) 
            {
                MaxWidth *= Galvovio.ScreenRationReductionMultiplier.Y;
            }
            else
            {
                MaxWidth *= Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            if (CountVector.X > MaxWidth)
            {
                // If the count alone fits, the name is rebuilt one character at a time until
                // prefix + count + '...' would reach the budget, then '...' is appended once and
                // the remaining characters are skipped. If the count alone does not fit, the name
                // is dropped and only 'x' + count is shown.
                if (JustCountVector.X < MaxWidth)
                {
                    string TempString = BuildingNameString;
                    BuildingNameString = "";
                    string TempString2 = "";

                    bool InLimit = false;
                    Vector2 DotsCOunt = AssetContainer.MainFont.MeasureString("...");
                    for (int i = 0; i < TempString.Length; i++)
                    {
                        if (!InLimit)
                        {
                            TempString2 += TempString[i];
                            CountVector = AssetContainer.MainFont.MeasureString(TempString2 + Count);
                            if (CountVector.X + DotsCOunt.X >= MaxWidth)
                            {
                                InLimit = true;
                                // BuildingNameString still holds the last prefix that fitted, so
                                // the result is that prefix plus '...'.
                                BuildingNameString += "...";
                            }
                            else
                            {
                                BuildingNameString = TempString2;
                            }

                        }
                    }
                }
                else
                {
                    BuildingNameString = "";
                    // This replaces Count with the compact form, even when Count held a 'MAX/'
                    // label.
                    Count = "x" + BuildingCountCopied;
                }
            }
        }

        public void UpdateBuildingButtonText(Player player, ref int IndexForBuildingPairFromArray, BuildingType thisbuildingtype, BuildingButtonAffordabilityManager affordabilitymanager, float DeltaTime)
        {
            // ForceSetColour makes the first update after BecomeKnown apply the current
            // affordability colours, even if affordability did not flip that frame.
            if(affordabilitymanager.FlippedCanAffordThisFrame || ForceSetColour)
            {
                ForceSetColour = false;
                // The affordable and unaffordable states differ in colour targets and in alpha (1
                // against 0.5), and each fades over 0.1.
                if (affordabilitymanager.CanAfford)
                {
                    BuildingNameObj.SetColours(true, 0.1f, 0, 0, 0, 0, 0, 0);
                    BuildingNameObj.SetAlpha(true, 0.1f, 1, 1);
                }
                else
                {
                    BuildingNameObj.SetColours(true, 0.1f, 1, 1, 1, 1, 1, 1);
                    BuildingNameObj.SetAlpha(true, 0.1f, 1, 0.5f);
                }
            }

            BuildingNameObj.UpdateColours(DeltaTime);

            // A rotation re-lays out the text, which also re-runs the truncation against the new
            // width budget.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
        }

        public void SetPositionsOnRotate()
        {
            if (Orientation.IsLandscape)
            {
                ScaleForText = 3;
                // Landscape uses a fixed text scale of 3 and the snapped scale for the name's
                // vertical lift. Portrait derives both from the rotation scale.
                BuildingNameObj.vLocation.Y = -9 * SnappedPixelScale.TextScaleThree * Galvovio.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                ScaleForText = OrientationMath.GetScaleToMatchRotation(3, false);
                BuildingNameObj.vLocation.Y = -9 * ScaleForText * Galvovio.ScreenRationReductionMultiplier.Y;
            }
            SetUpString();
        }

        public void DrawBuildingButtonText(Vector2 Offset)
        {
            // Unknown buildings hide name, count and cost behind '???'.
            if (!IsKnown)
            {
                TextFunctions.DrawTextWithDropShadow("???", ScaleForText, BuildingNameObj.vLocation + Offset + BuildingButtonIcon.TextOffset, Color.Black, 0.5f, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawTextWithDropShadow(BuildingNameString + Count, ScaleForText, BuildingNameObj.vLocation + Offset + BuildingButtonIcon.TextOffset, CostForNext.GetColour(), CostForNext.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                // Compact 'c' costs are drawn without the localized cost label.
                if (DrawCOstAsJustNumber)
                {
                    TextFunctions.DrawTextWithDropShadow(CostAsNumber, ScaleForText, Offset + BuildingButtonIcon.TextOffset + CostForNext.vLocation, BuildingNameObj.GetColour(), BuildingNameObj.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                }
                else
                {
                    float textscaleDuetoLength = 1;

                    string ActualString = Cost + CostAsNumber;
                    // Steam builds draw the full cost string at two-thirds scale once it passes 10
                    // characters. Past 21 characters they also swap the label for 'C'; for
                    // example, a 23-character string becomes 'C' + CostAsNumber at 0.66666 scale.
                    if (FlagSettings.IsSteamVersion)
                    {
                        if (ActualString.Length > 10)
                        {
                            textscaleDuetoLength = 0.66666f; 
                        }

                        if (ActualString.Length > 21)
                        {
                            ActualString = "C" + CostAsNumber;
                        }
                    }
                    TextFunctions.DrawTextWithDropShadow(ActualString, ScaleForText*textscaleDuetoLength, Offset + BuildingButtonIcon.TextOffset + CostForNext.vLocation, BuildingNameObj.GetColour(), BuildingNameObj.fAlpha, AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);
                }
            }
        }
    }
}
