/*
 * Builds the ascension tab: a landslide accept button, two explanatory paragraphs with a premium
 * coin, and spinning bars drawn in portrait. AscensionTabManager creates only the bars in its
 * constructor. RefreshOnOpen builds the text and button managers from the current player state and
 * lays everything out, so it must run before any update, draw or rotation call.
 * AscensionTextManager fixes its wording at construction from the landslide check and today's coin
 * and vote counts, and only re-flows that wording when the rotation changes.
 */
using System;
using System.Linq;
using GalvoVio;
using GalvoVio.Satchel;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio.Text;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.Localization;
using CampaignClicker.GameWindow;
using CampaicnClicker.TitleScreen;
using CampaignClicker.TitleScreen;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.Ascension.AscensionButtons;
using CampaignClicker.GenericUI;

namespace CampaignClicker.UIWindow.Ascension
{
    class AscensionTabManager
    {
        AscensionButtons.AscensionButtonManager buttonManager;
        AscensionTextManager textmanager;
        SpiningBarManager spinningbars;
        Vector2 SpinPos;

        public AscensionTabManager(Player player)
        {
            spinningbars = new SpiningBarManager(true,Vector2.Zero,new Vector3(0.8f,0.9f,1),0.2f);
        }

        /// <summary>
        /// Rebuilding both managers on every open re-reads the landslide state and today's counts,
        /// which they only read when constructed.
        /// </summary>
        public void RefreshOnOpen(Player player)
        {
            textmanager = new AscensionTextManager(player);
            buttonManager = new AscensionButtons.AscensionButtonManager(player);
            textmanager = new AscensionTextManager(player);
            SetPositionsOnRotate();

        }

        public void UpdateAscensionTabManager(Player player, float DeltaTime)
        {
            if(Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }
            buttonManager.UpdateAscensionButtonManager(player, DeltaTime, MobileUIHeightManager.MainScreenOffset);
            spinningbars.UpateSpiningBarManager(DeltaTime);
            textmanager.UpdateAscensionTextManager(DeltaTime);
        }

        public void DrawAscensionTabManager()
        {
            // The spinning bars are portrait-only. In landscape they keep updating but are not
            // drawn.
            if (!Orientation.IsLandscape)
            {
                spinningbars.DrawSpiningBarManager(MobileUIHeightManager.MainScreenOffset+SpinPos, AssetContainer.pointspritebatch, 1);
            }
            textmanager.DrawAscensionTextManager(MobileUIHeightManager.MainScreenOffset, AssetContainer.spriteBatch);
            buttonManager.DrawAscensionButtonManager(MobileUIHeightManager.MainScreenOffset);
        }

        public void SetPositionsOnRotate()
        {
            buttonManager.SetPositionsOnRotate();
            textmanager.SetPositionsOnRotate();
            SpinPos = new Vector2(200, 868);
            spinningbars.SetPositionsOnRotate();
        }
    }

    class AscensionTextManager
    {
        ParagraphTeletext text;
        Vector2 Position;
        Vector2 Position2;
        string TextForParagraph;
        string TextForParagraph2;
        PremiumCoin coin;
        ParagraphTeletext text2;
        bool AtMaxForLine2;
        /// <summary>
        /// Chooses the first paragraph by whether a landslide is available. Chooses the second by
        /// comparing coins earned this run plus today's votes with the next threshold. The strings
        /// are fixed here, so later calls only change layout and colour.
        /// </summary>
        public AscensionTextManager(Player player)
        {
            coin = new PremiumCoin(false, 0.5f, true, false);
            TextForParagraph = "";
            if (player.vtimer.CheckHasLandslide(player) > 0)
            {
                TextForParagraph += Localization.Localization.GetText("YOU ARE READY TO TAKE A LANDSLIDE VICTORY!~DOING THIS WILL EARN YOU A VOTE IN THE ONLINE POLLS, HOWEVER WAITING WILL EARN YOU MORE COINS", 300);
                TextForParagraph = "YOU ARE READY TO TAKE A LANDSLIDE VICTORY AND GET A GLOBAL VOTE!";
                TextForParagraph += "~";
                TextForParagraph += "OR KEEP ON PLAYING TO EARN MORE COINS.";
            }
            else
            {
                TextForParagraph = Localization.Localization.GetText("KEEP ON COLLECTING VOTES TO EARN COINS", 299);
                // The '~' joins the two sentences inside the single paragraph string handed to
                // ParagraphTeletext.
                TextForParagraph += "~";
                TextForParagraph += Localization.Localization.GetText("KEEP ON PLAYING TO COLLECT ENOUGH VOTES FOR A LANDSLIDE VICTORY!", 301);
            }
            int MAXcoins;
            int EarnedThatThatDay = player.stats.GetCoinsThisRun(player, out MAXcoins);
            text2 = new ParagraphTeletext(false);
            int VotesToday = player.life.GetVC(true);
            int Threshhold = player.life.GetNextThreshold(player);
            // Example: with 40 votes today, a threshold of 100 and 70 coins earned, 110 >= 100, so
            // the line asks for 60 (100 - 40) and is flagged as at max. With 50 coins earned, 90 <
            // 100, so the line shows the 50 earned.
            if(EarnedThatThatDay + VotesToday >= Threshhold)
            {
                int require = Threshhold - VotesToday;
                TextForParagraph2 = "EARN " + require + " " + Localization.Localization.GetText("COINS ON NEXT DAY OR LANDSLIDE", 303) + " (MAX FOR TODAY)";
                AtMaxForLine2 = true;

            }
            else
            {
                AtMaxForLine2 = false;
                TextForParagraph2 = Localization.Localization.GetText("EARN", 302) + " ";
                TextForParagraph2 += EarnedThatThatDay;
                TextForParagraph2 += " ";
                TextForParagraph2+= Localization.Localization.GetText("COINS ON NEXT DAY OR LANDSLIDE", 303);
               
            }

            text = new ParagraphTeletext(false);

            SetPositionsOnRotate();

        }

        public void UpdateAscensionTextManager(float DeltaTime)
        {
            // Only the capped second line animates, cycling its colours every frame while
            // AtMaxForLine2 is set.
            if (AtMaxForLine2)
            {
                text2.linemaker.ColourCycle(0.5f, 0.8f, 0.9f, 1f, 0.3f, 0.9f, 0.3f);
                text2.linemaker.UpdateColours(DeltaTime);
            }
        }

        public void DrawAscensionTextManager(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            text.DrawParagraphTeletext(AssetContainer.GillSana_Font, pointspritebatch, Offset + Position, true);
            coin.DrawPremiumCoin(Offset);
            text2.DrawParagraphTeletext(AssetContainer.GillSana_Font, pointspritebatch, Offset + Position2, true);
        }

        public void SetPositionsOnRotate()
        {
            // GiiL ties the text scale to the portrait width multiplier, capped at 1. A multiplier
            // of 1 gives 0.8, and 1.5 gives min(1, 1.2) = 1. Landscape overrides it with 0.6.
            float GiiL = Math.Min(1, 0.8f * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant);
            Position = new Vector2(512, 818);
            // The run of X characters handed to SetUpParagraph differs by orientation, and
            // landscape uses a shorter run.
            string PercentMaker = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (Orientation.IsLandscape)
            {
                PercentMaker = "XXXXXXXXXXXXXXXXXXXXXXXXX";
                Position = new Vector2(MobileUIHeightManager.Jobs_Or_AscensionPos.X*- 0.5f,80);
                GiiL = 0.6f;
            }
            // The paragraph is set up at the origin and placed at draw time by adding Offset +
            // Position.
            text.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, GiiL * Game1.GiilsMult, TextForParagraph, PercentMaker, false, false, 2, 1, false, -1);
            text.AutoCompleteParagraph();

            text.linemaker.SetAllColours(0.8f, 0.9f, 1);

            PercentMaker = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (Orientation.IsLandscape) 
            {
                PercentMaker = "XXXXXXXXXXXXXXXXXXXXXXXXX";
            }
            text2.SetUpParagraph(Vector2.Zero, 0, AssetContainer.GillSana_Font, GiiL * Game1.GiilsMult, TextForParagraph2, PercentMaker, false, false, 2, 1, false, -1);
            text2.AutoCompleteParagraph();

            text2.linemaker.SetAllColours(0.8f, 0.9f, 1);

            // coin.SetPositionsOnRotate runs first, so the explicit vLocation set next overrides
            // any location it assigns. Position2 then takes the coin's Y (948) with X set to 512,
            // putting the second line level with the coin in portrait.
            coin.SetPositionsOnRotate();
            coin.vLocation = new Vector2(70, 948);
            Position2 = coin.vLocation;

            Position2.X = 512;
            Position2.Y += 0;
            // Landscape stacks the coin and the second line at half the negative jobs/ascension X,
            // at Y 400 and 480, and forces the coin scale to 1.
            if (Orientation.IsLandscape)
            {
                coin.vLocation = new Vector2(MobileUIHeightManager.Jobs_Or_AscensionPos.X*-0.5f, 400);
                coin.scale = 1f;
                Position2 = new Vector2(MobileUIHeightManager.Jobs_Or_AscensionPos.X*-0.5f, 480);
            }
        }
    }
}
