/*
 * Builds the end-of-campaign message as two teletext paragraphs, a heading and a body, and types
 * them out. The constructor picks the win text by faction and adds a prompt unless the biggest
 * vote number has reached the population of America. For the grey house it replaces both texts
 * with a defeat message that reports the coins earned and the progress to the next multiplier
 * threshold. The heading starts typing after 0.5 s and the body after 1 s. Each paragraph is drawn
 * twice: first in black, then in colour offset by one text-scale unit.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GenericUI;
using static CampaignClicker.GenericUI.ColourData;
using static CampaignClicker.Audio.SoundEffectsManager;
using CampaignClicker.MainCandidateSelect;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.WhiteHouseAscencion
{
    class WhiteHouseTextManager : GameObject
    {
        GalvoVio.Text.ParagraphTeletext text;
        GalvoVio.Text.ParagraphTeletext textTwo;

        Microsoft.Xna.Framework.Vector2 TopPos;
        Microsoft.Xna.Framework.Vector2 BasePos;

        float Timer;

        Faction factiontodraw;

        //For grey house
        bool IsForGreyHouse;
        /// <summary>
        /// Fixed in the constructor and reused by every layout pass in SetPositionsOnRotate.
        /// </summary>
        String TextForBody;
        String TextForHeading;

        /// <summary>
        /// Computed before the grey-house branch, so it is set on the defeat path as well.
        /// </summary>
        public bool WasLandslaide;

        public WhiteHouseTextManager(bool _IsForGreyHouse, Player player)
        {
            IsForGreyHouse = _IsForGreyHouse;
             text = new GalvoVio.Text.ParagraphTeletext(false);
            textTwo = new GalvoVio.Text.ParagraphTeletext(false);

            TextForHeading = ("CONGRATULATIONS!~~");

            if (Gameflags.PlayerSelectedFactionCandidate == Faction.Democrat_Clinton_Left)
            {
                TextForBody = ("THE DEMOCRATS ");
            } else
            {
                TextForBody = ("THE REPUBLICANS ");
            }

            factiontodraw = Gameflags.PlayerSelectedFactionCandidate;

            WasLandslaide = false;

            TextForBody += ("HAVE SECURED A TERM IN THE WHITEHOUSE");

            // Disables taps; nothing in this class turns them back on.
            Gameflags.AllowsTaps = false;

            //If the player does not have 100% of the USA votes
            ulong TempNum;
            // The biggest number from the idle maths is compared with the population: below it
            // adds the 100% prompt, otherwise the run counts as a landslide.
            player.idlemathmanager.GetBiggestNumber(out TempNum);
            if (TempNum < Gameflags.GetPopulationOfAmerica())
                TextForBody += ("~~GET 100% OF THE USA VOTES CONTRIBUTE TO THE GLOBAL RANKINGS");
            else
                WasLandslaide = true;

            //for grey house
            if (IsForGreyHouse)
            {
                TextForHeading = ("DEFEAT");
                TextForBody = ("YOUR PARTY LOST TO THE OPPOSITION!~~");
                TextForBody += ("YOU MANAGED TO WIN " + player.livestats.LandslideProgressPercent_AsString + "% OF THE VOTING U.S.A!~~");

                int TotalUpTillThisRun = 0;
                int CoinsThisrun = player.stats.GetCoinsThisRun(player, out TotalUpTillThisRun);

                int NextThreshold = player.life.GetNextThreshold(player);
                int VC = player.life.GetVC(true);

                // Coins are capped at the gap to the threshold: with VC 40, threshold 50 and 15
                // coins this run, 55 ≥ 50, so the text reports 10 coins and the multiplier line.
                bool GotMulitpler = false;
                //If the player goes over for this run
                if (VC + CoinsThisrun >= NextThreshold)
                {
                    GotMulitpler = true;
                    CoinsThisrun = NextThreshold - VC;
                }

                TextForBody += ("THIS CAMPAIGN EARNED YOU " + CoinsThisrun + " COINS, ");
                // Otherwise the text gives the remaining gap: VC 40, threshold 50 and 6 coins
                // gives 4 more.
                if (GotMulitpler)
                    TextForBody += ("AND WILL INCREASE YOUR MULTIPLIER BY ONE");
                else
                    TextForBody += ("GET "+ (NextThreshold - (VC+CoinsThisrun)) + " MORE TO EARN A PERMANENT VOTE MULTIPLIER!");

                TextForBody += ("~~");
            }

            SetPositionsOnRotate();
        }

       

        public bool IsDone()
        {
            // While either paragraph is still typing, a call asks both to finish at once and
            // returns false; it returns true only when both report complete.
            if(text.ParagraphIsComplete && textTwo.ParagraphIsComplete)
                return true;
            else
            {
                text.AutoCompleteParagraph();
                textTwo.AutoCompleteParagraph();

                return false;
            }
        }

        public void UpdateWhiteHouseTextManager(float DeltaTime)
        {
            //Set Up Documents on rotation
            if (Orientation.RotationFlippedThisFrame)
                SetPositionsOnRotate();

            // Timer keeps growing, so once past 0.5 s the heading types every frame, and past 1 s
            // the body types too.
            Timer += DeltaTime;
            if (Timer > 0.5f)
                text.UpdateParagraphTeleText(DeltaTime);

            if (Timer > 1f)
                textTwo.UpdateParagraphTeleText(DeltaTime);

            // BasePos is set to y 210 on every update, replacing the 280 or 180 chosen in
            // SetPositionsOnRotate.
            BasePos = new Vector2(512f, 210);
        }

        public void DrawWhiteHouseTextManager()
        {
            // The first pass draws both paragraphs in black at their plain positions; the second
            // pass redraws them in colour shifted right and up by one text-scale unit, so the
            // black copy shows beneath.
            textTwo.linemaker.SetAllColours(0,0,0);
            text.linemaker.SetAllColours(0, 0, 0);

            text.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatch, TopPos, true);
            textTwo.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatch, BasePos, true);

            // The grey house uses fixed colours for both paragraphs; otherwise the heading takes
            // the faction's dull colour and the body is drawn in full white.
            if (IsForGreyHouse)
            {
                textTwo.linemaker.SetAllColours(new Vector3(0.95f, 0.95f, 0.8f));
                text.linemaker.SetAllColours(new Vector3(0.2f, 0.2f, 0.05f));
            }
            else
            {
                if (factiontodraw == Faction.Democrat_Clinton_Left)
                    text.linemaker.SetAllColours(ColourData.DullDemocraticBlue);
                else
                    text.linemaker.SetAllColours(ColourData.DullRepublicRed);

                textTwo.linemaker.SetAllColours(1,1,1);
            }
            text.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatch, TopPos + new Vector2(SnappedPixelScale.TextScaleOne, -SnappedPixelScale.TextScaleOne), true);
            textTwo.DrawParagraphTeletext(AssetContainer.GillSana_Font, AssetContainer.spriteBatch, BasePos + new Vector2(SnappedPixelScale.TextScaleOne, -SnappedPixelScale.TextScaleOne), true);

        }

        public void SetPositionsOnRotate()
        {
            // Landscape halves the heading scale and swaps in longer sample strings, which
            // SetUpParagraph receives together with the text.
            float ScaleDIvison = 1f;
            string MYString = "XXXXXXXXXXXXXXXXXXXXXXXX";
            string MYStringLeft = "XXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            /*Set up paragraph text*/
            if (Orientation.IsLandscape)
            {
                ScaleDIvison = 0.5f;
                MYString = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                MYStringLeft = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            }

            if (IsForGreyHouse)
            {
                text.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, 2.5f * Game1.GiilsMult * ScaleDIvison, TextForHeading, MYString, false, false, 2, 1);
                textTwo.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, Rendering.OrientationMath.GetScaleToMatchRotation(0.8f) * Game1.GiilsMult, TextForBody, MYStringLeft, false, false, 2, 1);
            }
            else
            {
                text.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, 2.5f * Game1.GiilsMult * ScaleDIvison, TextForHeading, MYString, false, false, 2, 1);
                textTwo.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, Rendering.OrientationMath.GetScaleToMatchRotation(0.8f) * Game1.GiilsMult, TextForBody, MYStringLeft, false, false, 2, 1);
            }

            TopPos = new Vector2(512, 100);
            BasePos = new Vector2(512f, 280);

            // The grey-house body gets an extra layout call and starts at y 180 instead of the 280
            // used otherwise.
            if (IsForGreyHouse)
            {
                textTwo.SetPositionsOnRotate();
                BasePos = new Vector2(512f, 180);
            }
        }
    }
}
