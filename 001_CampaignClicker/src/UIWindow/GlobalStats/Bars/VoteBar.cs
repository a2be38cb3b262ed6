/*
 * Draws one faction's vote bar, a filled rectangle stretched from a one-pixel white sprite, along
 * with its dark backing, count text, party icon and a "WINNING" label. The constructor picks the
 * faction's live score, raising it to the player's local score where that is higher, and decides
 * whether this bar leads. It maps the score onto a fill fraction in bands. The fill animation is
 * static, so all bars share it: SetFullness restarts it, UpdateFullness advances it once per
 * frame, and each bar's height is the smaller of its own fill fraction and that shared value.
 * UpdateBar re-runs SetPositionsOnRotate every frame, which is how the growing height reaches the
 * drawn scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.MainCandidateSelect.SelectImp;
using CampaignClicker.Effects;
using CampaignClicker.Server;
using GalvoVio;
using GalvoVio.Assets;
using GalvoVio.Rendering;
using GalvoVio.Text;

using GalvoVio.Objects;
namespace CampaignClicker.UIWindow.GlobalStats.Bars
{
    class VoteBar : GameObject
    {
        Vector2 vScale;
        Vector2 bgvScale;
        GameObject BGObject;
        GameObject BGObject2;
        Vector2 BGScaleForWhiteSurround;
        float BaseFullness;
        int VoteCount;
        private Faction faction;
        BarText bartext;
        FactionIcon factionicon;
        /// <summary>
        /// Runs from 0 to 1 and caps every bar's height. Static, so shared by all bars.
        /// </summary>
        static float FullNessScalerForAnimation;
        static float Delay;
        bool IsWinning;
        Vector2 textLoc;
        bool RightJustify;
        float AlphaForWinText = 0;
        private bool IsForNewVote;
        private bool BarIsPlayersBar;
        /// <summary>
        /// BarHeaight and BarWidth are static and are overwritten by each bar's
        /// SetPositionsOnRotate. The constructor passes whatever BarWidth holds at that moment to
        /// the FactionIcon.
        /// </summary>
        private static float BarHeaight = 300;
        private static float BarWidth = 250;
        public static void SetFullness()
        {
           
            FullNessScalerForAnimation = 0;
            Delay = 0.4f;
        }
        public void AddPoint(int PointsNow)
        {
            VoteCount = PointsNow;
            bartext.AddPoint(PointsNow);
            // Sets the bar's colour to 1,1,1 and its target colour to its current target values,
            // with 0.3 as the rate; this gives a flash back towards its colour that UpdateColours
            // plays for new-vote bars.
            this.SetColours(false , 0.3f , 1 , 1 , 1 , this.fTargetRed , this.fTargetGreen , this.fTargetBlue);
        }


        public VoteBar(Faction _faction,Player player, bool _IsForNewVote)
        {
            IsForNewVote=_IsForNewVote;
            AlphaForWinText = 0;
            faction = _faction;
            BGObject=new GameObject();
            BGObject2 = new GameObject();
            BGObject.SetAlpha(0.4f);
            BGObject.SetAllColours(1,0.9f,0.8f);
             BGObject2.SetAlpha(0.6f);
            BGObject2.SetAllColours(0,0,0);
            // Slot 0 is tried first and slot 1 is used when slot 0 holds the other faction. This
            // assumes at least two live score slots.
            ScoreHolder score =PlayerDir.LiveStats.Globalscores[0];
             if(faction == Faction.Democrat_Clinton_Left)
            {
                if (score.faction != Faction.Democrat_Clinton_Left)
                {
                    score = PlayerDir.LiveStats.Globalscores[1];
                }

                
            }
            else
            {
                if (faction == Faction.Republican_Trump_Right)
                {
                    if (score.faction != Faction.Republican_Trump_Right)
                    {
                        score = PlayerDir.LiveStats.Globalscores[1];
                    }
                }
            }

            if (faction == Faction.Democrat_Clinton_Left && score.faction == Faction.Democrat_Clinton_Left)
            {
                if (score.score < (int)player.candidateinfo.SpecialLocalScoreDemocrat)
                {
                    score.score = (int)player.candidateinfo.SpecialLocalScoreDemocrat;
                }
                this.SetAllColours(CampaignClicker.GenericUI.ColourData.DullDemocraticBlue*0.7f);

                textLoc = new Vector2(-140, -50);
                RightJustify = true;
            }
            else if (score.faction == Faction.Republican_Trump_Right)
            {
                if (score.score < (int)player.candidateinfo.SpecialLocalScoreRepublican)
                {
                    score.score = (int)player.candidateinfo.SpecialLocalScoreRepublican;
                }
                this.SetAllColours(CampaignClicker.GenericUI.ColourData.DullRepublicRed*0.7f);
                textLoc = new Vector2(140, -50);
                RightJustify = false;
            }

            // OtherScore ends up as the rival's live score or the player's local score for the
            // rival, whichever is higher. score is likewise raised to at least the local score for
            // this faction.
            int OtherScore = 0;
            for (int i = 0; i < PlayerDir.LiveStats.Globalscores.Length; i++)
            {
                if (PlayerDir.LiveStats.Globalscores[i].faction == faction)
                {
                    score = PlayerDir.LiveStats.Globalscores[i];

                    if (score.score < (int)player.candidateinfo.GetScore(faction))
                    {
                        score.score = (int)player.candidateinfo.GetScore(faction);
                    }
                }
                else
                {
                    OtherScore = PlayerDir.LiveStats.Globalscores[i].score;
                    if (OtherScore < (int)player.candidateinfo.GetScore(PlayerDir.LiveStats.Globalscores[i].faction))
                    {
                        OtherScore = (int)player.candidateinfo.GetScore(PlayerDir.LiveStats.Globalscores[i].faction);
                    }
                }
            }
            if (OtherScore > score.score)
            {
                IsWinning = false;
            }
            else if (score.score > OtherScore)
            {
                IsWinning = true;
            }
            else
            {
                // A tie counts as not winning, so on equal scores neither bar shows "WINNING".
                IsWinning = false;
            }
            VoteCount = score.score;
            
            int BaseValue;
            float BasePercent ,TopPercent;
            int TopValue;
            // Each band of values maps to a band of fill. For example, 500 is in the 100–1000
            // band, mapped to 0.1–0.25: (500-100)/(1000-100) = 0.444, times 0.15 = 0.067, so the
            // fill is 0.167.
            GetPercentRangeForThisValue(score.score, out BaseValue, out BasePercent, out TopPercent, out TopValue);
            BaseFullness = BasePercent;

            float TempFullness = (float)(VoteCount - BaseValue) / (float)(TopValue - BaseValue);
            TempFullness *= TopPercent - BasePercent;
            BaseFullness += TempFullness;
            // Only the top end is clamped. The last band runs up to 999999999, so the fill tops
            // out at 1.
            if (BaseFullness > 1) { BaseFullness = 1; }

            
           
            
            // The bar is a one-pixel white sprite stretched by vScale and tinted by its colour.
            DrawRect = Game1.WHitePixelRect;

            // The origin is at the bottom centre, so the bar grows upward from vLocation.
            this.SetDrawOriginToPoint(DrawOriginPosition.CentreBottom);


            vLocation.X = 300;
 
            if (faction == Faction.Republican_Trump_Right)
            {
                vLocation.X = 1024 - vLocation.X;
            }

            vLocation.Y = 1178;

            bartext = new BarText(VoteCount, faction);
            factionicon = new FactionIcon(faction, BarWidth);
            BarIsPlayersBar = faction == player.GetPartySelected(true);

            // Sets the initial scales. With the shared scaler at 0, the bar starts at zero height.
            SetPositionsOnRotate();
        }
        public static void UpdateFullness(float DeltaTime)
        {
            if (FullNessScalerForAnimation < 1)
            {
                // Nothing grows until the 0.4 second delay from SetFullness has run out. After
                // that the scaler climbs by DeltaTime, so a full fill takes about one second.
                Delay-=DeltaTime;
                if (Delay <= 0)
                {
                    FullNessScalerForAnimation += DeltaTime;
                }
                if (FullNessScalerForAnimation >= 1)
                {
                    FullNessScalerForAnimation = 1;
                }
            }
        }
        public void UpdateBar(float DeltaTime)
        {
            if (IsForNewVote)
            {
                UpdateColours(DeltaTime);
            }
            // Re-applying layout every frame is what turns the advancing shared scaler into a
            // taller vScale.
            SetPositionsOnRotate();


            if (AlphaForWinText < 1)
            {
                // The "WINNING" label fades in at 2 per second once the fill animation is past
                // 0.9.
                if (FullNessScalerForAnimation > 0.9f)
                {
                    AlphaForWinText += DeltaTime * 2;
                    if (AlphaForWinText > 1)
                    {
                        AlphaForWinText = 1;
                    }
                }
            }
        }
        public void DrawBar(Vector2 Offset)
        {
            // Both backings are placed at the bar's own location right before drawing.
            BGObject2.vLocation = this.vLocation;
            BGObject.vLocation = this.vLocation;


            //Draw UIBacking
            BGObject2.Draw(AssetContainer.pointspritebatch , AssetContainer.SpriteSheet , Offset , bgvScale);
            // The light surround, the fill size plus a small margin, is drawn only on the
            // global-stats screen and not for an outside vote.
            if (IsForNewVote == false)
            {
                //Draw agian with white surround
                BGObject.Draw(AssetContainer.pointspritebatch , AssetContainer.SpriteSheet , Offset , this.BGScaleForWhiteSurround);
            }
          


            //Draw bar

            this.Draw(AssetContainer.pointspritebatch , AssetContainer.SpriteSheet , Offset , this.vScale);

            if (BarIsPlayersBar)
            {
                // The player's own party bar gets a white overlay at 0.2 times a slow flashing
                // alpha. The full position is passed in directly here, so Offset + vLocation is
                // given.
                this.Draw(AssetContainer.pointspritebatch , AssetContainer.SpriteSheet , Offset + vLocation , vScale , 0 , true , DrawRect , GalvoVio.Objects.FlashingAlpha.Slow.fAlpha * 0.2f , Color.White , DrawOrigin);
            }

            //Draw text
            bartext.DrawBarText(Offset + vLocation);

            //Draw logo
            factionicon.DrawFactionIcon(Offset + vLocation , AssetContainer.spriteBatch);


            if (IsWinning)
            {
                if (FullNessScalerForAnimation > 0.9f)
                {
                    // The label offset and justification come from the constructor: 140 units to
                    // the left and right-justified for Democrat, 140 to the right for Republican.
                    TextFunctions.DrawTextWithDropShadow("WINNING" , 1 * Game1.GiilsMult , Offset + vLocation + textLoc , bartext.GetColour() , AlphaForWinText , AssetContainer.GillSana_Font , AssetContainer.pointspritebatch , false , RightJustify);
                }
            }

        }

        public void SetPositionsOnRotate()
        {
            vLocation.X = 300;
            if (faction == Faction.Republican_Trump_Right)
            {
                vLocation.X = 1024 - vLocation.X;
            }

            vLocation.Y = 1178;

            BarHeaight = 300;
            BarWidth = 250;
            if (IsForNewVote == false && Orientation.IsLandscape)
            {
                BarHeaight = 300;
                // The narrow 80-wide bars apply only to landscape on the global-stats screen;
                // outside votes keep 250 wide in landscape too.
                BarWidth = 80;
            }

            bgvScale = new Vector2(BarWidth , BarHeaight * 1f);
            // The drawn height is the smaller of the bar's own fill and the shared animation
            // value. For example, a fill of 0.167 with the scaler at 0.5 gives 300 * 0.167 = 50
            // units.
            vScale = new Vector2(BarWidth , BarHeaight * Math.Min(BaseFullness , FullNessScalerForAnimation));

            vScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(vScale , true , false , true);
            bgvScale = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(bgvScale , true , false , true);

            this.BGScaleForWhiteSurround = new Vector2(6 , 6);
            BGScaleForWhiteSurround = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(BGScaleForWhiteSurround , true , false , true);
            // The surround is a small converted margin added to the current fill size, so it grows
            // with the bar.
            BGScaleForWhiteSurround += vScale;

            this.BGObject.vLocation = vLocation;

            if(Orientation.IsLandscape && IsForNewVote==false)
            {
            	// In landscape on the global-stats screen, the bars sit at a quarter (Republican)
            	// and three quarters (Democrat) of the negated global ranks X position, at y 500.
            	this.vLocation=new Vector2(MobileUIHeightManager.GlobalRanks_Pos.X*-0.25f,500);

                if(faction == Faction.Democrat_Clinton_Left)
            	{
                    this.vLocation.X =  MobileUIHeightManager.GlobalRanks_Pos.X * -0.75f;
                    this.BGObject.vLocation.X =  MobileUIHeightManager.GlobalRanks_Pos.X * -0.75f;
                }
                else
                {
                    this.BGObject.vLocation.X =  vLocation.X;
                }
               
            }
            else if(faction == Faction.Democrat_Clinton_Left)
            {
             this.BGObject.vLocation.X=-BGObject.vLocation.X;
            }
           

            this.BGObject2.vLocation=-this.BGObject.vLocation;


            this.BGObject.vLocation*=0.5f;
            // The backings share the bar's sprite rectangle and bottom-centre origin, so they
            // stretch the same way.
            BGObject.DrawRect=this.DrawRect;
            BGObject.DrawOrigin= this.DrawOrigin;
            BGObject.vLocation += this.vLocation;

            BGObject2.DrawRect=this.DrawRect;
            BGObject2.DrawOrigin= this.DrawOrigin;
            BGObject2.vLocation += this.vLocation;

            bartext.SetPositionsOnRotate();

            if(Orientation.IsLandscape && IsForNewVote==false)
            {
                factionicon.SetPositionsOnRotate(Vector2.Zero,true);
                // The icon is drawn at the bar's location, shrunk to 0.7 of the scale left by its
                // own rotation setup.
                factionicon.partyicon.scale*=0.7f;
            }
            else
            {
                factionicon.SetPositionsOnRotate(Vector2.Zero,false);
            }
            
        }
        public void SetForLandscapeOnGLobalVotesSCreen()
        {
        }
        /// <summary>
        /// Splits the values into bands: under 100, 100–1000, 1000–10000, 10000–100000,
        /// 100000–1000000 and above. These map to fill ranges 0–0.1, 0.1–0.25, 0.25–0.4, 0.4–0.6,
        /// 0.6–0.8 and 0.8–1.
        /// </summary>
        private void GetPercentRangeForThisValue(int ThisValue, out int BaseValue, out float BasePercent, out float TopPercent, out int TopValue)
        {
            BasePercent = 0;
            if (ThisValue < 100)
            {
                BaseValue = 0;
                TopValue = 100;
                TopPercent = 0.1f;
            }
            else if (ThisValue < 1000)
            {
                BaseValue = 100;
                TopValue = 1000;
                BasePercent = 0.1f;
                TopPercent = 0.25f;
            }
            else if (ThisValue < 10000)
            {
                BaseValue = 1000;
                TopValue = 10000;
                BasePercent = 0.25f;
                TopPercent = 0.4f;
            }
            else if (ThisValue < 100000)
            {
                TopValue = 100000;
                BaseValue = 10000;
                BasePercent = 0.4f;
                TopPercent = 0.6f;
            }
            else if (ThisValue < 1000000)
            {
                BaseValue = 100000;
                TopValue = 1000000;
                BasePercent = 0.6f;
                TopPercent = 0.8f;
            }
            else
            {
                BaseValue = 1000000;
                BasePercent = 0.8f;
                TopPercent = 1;
                TopValue = 999999999;
            }
        }
    }
}
