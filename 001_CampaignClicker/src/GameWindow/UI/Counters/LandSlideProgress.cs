/*
 * Builds the landslide progress readout: a text line showing either the remaining amount or a
 * percentage, a clickable icon next to it, and a three-piece progress bar comparing the player's
 * party with the opposing one. LandSlideProgress owns one LandslideProgressIcon and one
 * ProgressBarManager, and the manager owns three ProgressBarPiece objects. Text, colour and bar
 * widths are refreshed only when the player's currency has just changed, while active bar pieces
 * animate every frame. The pieces share one static percentage, so the player's piece must be sized
 * before the opposing one. PremiumCoin is a separate coin sprite with a hover highlight.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using CampaignClicker;
using GalvoVio;
using GalvoVio.Text;

namespace CampaignClicker.GameWindow.UI.Counters
{
    /// <summary>
    /// VoteIcon is never drawn here; it supplies the text colour, the alpha and the progress bar
    /// anchor, while StringToDraw_GameObject supplies the text position and scale.
    /// </summary>
    class LandSlideProgress 
    {
		private string Progress_string;
		private GameObject VoteIcon;
        private GameObject StringToDraw_GameObject;
        private float percent;
        private string PErcForCompare;
        private CounterLerperManager lerper;
        private ProgressBarManager progressmanager;

        /// <summary>
        /// Unscaled vertical position, turned into a screen Y by
        /// GetVerticalDifferenceBetweenTwoObjects on each rotation.
        /// </summary>
        private float BaseY;

        private Vector2 ExtraOffsetForLandscape;
        private LandslideProgressIcon landslideicon;

        private Vector2 ExtraOffsetForText_NowIconIsMade;
        private Vector2 TexOffset;

        /// <summary>
        /// progressmanager is created before setProgress and SetString, and landslideicon is
        /// created last; SetPositionsOnRotate touches both child objects, so it can only be called
        /// once construction has finished.
        /// </summary>
        public LandSlideProgress(Player player,float _BaseY)
        {
          
            lerper = new CounterLerperManager(Gameflags.UI_LandslideProgressIsActive, false);

            BaseY = _BaseY;

			VoteIcon = new GameObject();
            StringToDraw_GameObject = new GameObject();
            VoteIcon.DrawRect = new Rectangle(188, 534, 14, 11);

            percent = player.livestats.LandslideProgress;
            progressmanager = new ProgressBarManager(player);
            setProgress();
            SetString(player);


            landslideicon = new LandslideProgressIcon();
        }

        public void UpdateLandSlideProgress(Player player, float DeltaTime, bool CountersAreDisabled, Vector2 UIOffset, Vector2 MasterOffset)
        {
            lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_LandslideProgressIsActive);

            progressmanager.UpdateProgressBarManager(DeltaTime, player);

            // Text, colour tier and bar widths are recomputed only on frames where the currency
            // changed; on other frames the last values stay.
            if(player.idlemathmanager.CurrencyJustUpdated == true)
            {
                PErcForCompare = player.livestats.LandslideProgressPercent_AsString;
                percent = player.livestats.LandslideProgress;
                setProgress();
                SetString(player);
                progressmanager.SetProgress(player);
            }

            bool DoLandslideProgressIcon = true;
            if (GalvoVio.Orientation.IsLandscape == true)
            {
                if (UIOffset.X == 0 && MasterOffset.X == 0)
                {
                    DoLandslideProgressIcon = true;
                }
            }
            else
            {
                if(UIOffset.X == 80f && MasterOffset.X == 0)
                {
                    DoLandslideProgressIcon = true;
                }
            }
            if(DoLandslideProgressIcon == true)
            {
                // The horizontal UI offset is folded in the same way as in DrawLandSlideProgress,
                // so the icon's hit test starts from the same base position the icon is drawn
                // from.
                MasterOffset += new Vector2(UIOffset.X, 0f);
                landslideicon.UpdateLandslideProgressIcon(this.StringToDraw_GameObject.vLocation + MasterOffset + lerper.Offset, player);
            }
        }

        private void SetString(Player player)
        {
            // Below target the text is the remaining amount; otherwise it is the percentage with a
            // "%" sign appended, such as "104%".
            if (player.livestats.IsLessThanTarget == true)
            {
                Progress_string = player.livestats.RemainingString;
                
            }
            else
            {
                Progress_string = player.livestats.LandslideProgressPercent_AsString + "%";
            }
        }

		public void DrawLandSlideProgress(Vector2 UIOffset, Vector2 MasterOffset)
		{

            // Same gate as the other counters: a lerper X of -599 or less skips all drawing,
            // including the icon and the bar.
            if (lerper.Offset.X > -599.0f)
            {
                MasterOffset += new Vector2(UIOffset.X, 0f);

                // Index 5 sizes the text object, MasterOffset and the text offset, and index 6
                // sizes TexOffset; each call has a matching reset with the same index at the end
                // of this block.
                UISizeContainer.ScaleThis(5, StringToDraw_GameObject);

                UISizeContainer.YSizeThis(5, ref MasterOffset);
                UISizeContainer.YSizeThis(6, ref TexOffset);
                UISizeContainer.YSizeThis(5, ref ExtraOffsetForText_NowIconIsMade);

                // The icon is drawn before TexOffset is added, so only the text and the progress
                // bar get that extra shift, which is 15 px down in landscape.
                landslideicon.DrawLandslideProgressIcon(this.StringToDraw_GameObject.vLocation + MasterOffset + lerper.Offset);
                
                MasterOffset += TexOffset;

                // Shadow pass: the same string in black, moved one text-scale unit right and down
                // and drawn first, so the coloured pass lands on top.
                TextFunctions.DrawTextWithDropShadow(this.Progress_string,
                SnappedPixelScale.TextScaleThree * Gameflags.UISizeMultiplier,
                this.StringToDraw_GameObject.vLocation+ ExtraOffsetForText_NowIconIsMade + MasterOffset + lerper.Offset + new Vector2(SnappedPixelScale.TextScaleOne, SnappedPixelScale.TextScaleOne), Color.Black, this.VoteIcon.fAlpha,
                    AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);

                // The colour comes from VoteIcon, so the tier chosen in setProgress tints the
                // text.
                TextFunctions.DrawTextWithDropShadow(this.Progress_string, 
                    SnappedPixelScale.TextScaleThree*Gameflags.UISizeMultiplier,
                    this.StringToDraw_GameObject.vLocation + ExtraOffsetForText_NowIconIsMade + MasterOffset + lerper.Offset, this.VoteIcon.GetColour(), this.VoteIcon.fAlpha,
                    AssetContainer.MainFont, AssetContainer.pointspritebatch, false, false);


                if (FlagSettings.BlockProgressBar == false)
                {
                    // The bar is anchored to VoteIcon's position rather than the text's, and
                    // MasterOffset already includes TexOffset at this point.
                    progressmanager.DrawProgressBarManager(this.VoteIcon.vLocation + lerper.Offset + MasterOffset);
                }

				UISizeContainer.ResetThis(5, StringToDraw_GameObject);
				
                UISizeContainer.ResetYSizeThis(5, ref MasterOffset);
				UISizeContainer.ResetYSizeThis(6, ref TexOffset);
                UISizeContainer.ResetYSizeThis(5, ref ExtraOffsetForText_NowIconIsMade);
            }

        }

        /// <summary>
        /// Three colour tiers: below 50 is grey, 50 to below 100 is pale green, and 100 or more is
        /// green. For example, 72 gives (0.7, 0.9, 0.8).
        /// </summary>
        private void setProgress()
        {
            if (percent < 50)
            {
                VoteIcon.SetAllColours(0.7f, 0.7f, 0.7f);
            }
            else if (percent < 100)
            {
                VoteIcon.SetAllColours(0.7f, 0.9f, 0.8f);
            }
            else
            {
                VoteIcon.SetAllColours(0.2f, 0.7f, 0.2f);
            }
        }

        public void SetPositionsOnRotate(float ExtraMultiplierForPixelScale)
        {
            ExtraOffsetForText_NowIconIsMade = new Vector2(0f, 0f);

            ExtraOffsetForLandscape = Vector2.Zero;
            
            if(GalvoVio.Orientation.IsLandscape == true)
            {
                ExtraOffsetForLandscape.Y = 5f;
            }

            VoteIcon.scale = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(3.0f);
            StringToDraw_GameObject.scale = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(3.0f);

            landslideicon.SetPositionsOnRotate();

            // VoteIcon's base X is 10 in both orientations, but in landscape the text is then
            // placed at a fixed X of 43.
            VoteIcon.vLocation = new Vector2(10.0f, GalvoVio.Rendering.OrientationMath.GetVerticalDifferenceBetweenTwoObjects(BaseY, true));
           
            if (GalvoVio.Orientation.IsLandscape == true)
            {
                TexOffset = new Vector2(0, 15f);

                StringToDraw_GameObject.vLocation = this.VoteIcon.vLocation;
                StringToDraw_GameObject.vLocation.X = 43.0f;
                StringToDraw_GameObject.vLocation.Y += (50.0f * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {
                TexOffset = new Vector2(0, 0);

                // In portrait the icon Y is scaled by both portrait multipliers before the text is
                // placed 66 × ratio multiplier below it. Unlike GoldCounter, both the icon and the
                // text then get ExtraMultiplierForPixelScale.
                VoteIcon.vLocation.Y *= GalvoVio.Galvovio.Portrait_ScreenRationReductionMultiplier.Y;

                VoteIcon.vLocation.Y *= GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
                StringToDraw_GameObject.vLocation = VoteIcon.vLocation;
                StringToDraw_GameObject.vLocation.Y += (66f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y);
                VoteIcon.vLocation.Y *= ExtraMultiplierForPixelScale;
                StringToDraw_GameObject.vLocation.Y *= ExtraMultiplierForPixelScale;
            }

            // Each bar piece recomputes its own scale and X inside this call.
            progressmanager.SetPositionsOnRotate();

            ExtraOffsetForText_NowIconIsMade = new Vector2(0f, 30f);

        }

    }//counter


    /// <summary>
    /// Icon drawn beside the progress text; it tracks mouse hover for its highlight and opens the
    /// map pop-up on a touch tap.
    /// </summary>
    class LandslideProgressIcon : GameObject
    {
        private Vector2 ExtraOffsetForLandscape;
        /// <summary>
        /// Extra downward shift applied only to the hit-test area, not to the drawn icon.
        /// </summary>
        private Vector2 CollisionOffset;

        private LandslideProgressIconMouseOver landslidemouseover;

        /// <summary>
        /// SetPositionsOnRotate runs here, so the icon already has a scale and offsets before the
        /// owner's first rotation call.
        /// </summary>
        public LandslideProgressIcon()
        {
            DrawRect = new Rectangle(40, 651, 44, 9);
            SetDrawOriginToCentre();

            SetPositionsOnRotate();

            landslidemouseover = new LandslideProgressIconMouseOver();
        }

        public void UpdateLandslideProgressIcon(Vector2 TextPos, Player player)
        {

            // The sizing indices match DrawLandslideProgressIcon (1 for scale, 0 for the landscape
            // offset), so the hit area follows the drawn size; each call is reset at the end.
            UISizeContainer.ScaleThis(1, this);
            UISizeContainer.YSizeThis(0, ref ExtraOffsetForLandscape);
            UISizeContainer.YSizeThis(1, ref CollisionOffset);
            UISizeContainer.YSizeThis(2, ref TextPos);

            
            // The hit area is the sprite rectangle with its height doubled (9 becomes 18 before
            // scaling) and placed 20 px lower through CollisionOffset. The result directly decides
            // whether the highlight is drawn.
            landslidemouseover.bActive = GalvoVio.MathStuff.CheckPointCollision(true,
                     TextPos + ExtraOffsetForLandscape + CollisionOffset, this.scale,
                    (float)DrawRect.Width, (float)(DrawRect.Height * 2.0f), player.inputmap.MousePosition);

            // A first tap with a negative X is treated as no tap. The pop-up opens only when map
            // view is allowed and that tap lands in the same area as the hover test.
            if (FlagSettings.AllowMapView == true && player.player.touchinput.MultiTouchTapArray[0].X >= 0.0f)
            {
                if (GalvoVio.MathStuff.CheckPointCollision(true,
                        TextPos + ExtraOffsetForLandscape + CollisionOffset, this.scale,
                        (float)DrawRect.Width, (float)(DrawRect.Height * 2.0f), player.player.touchinput.MultiTouchTapArray[0]))
                {
                    CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData pop_updata = new CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData();

                    pop_updata.SetForMapScreen();

                    CampaignClicker.GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(pop_updata);
                }
            }

            UISizeContainer.ResetThis(1, this);
            UISizeContainer.ResetYSizeThis(0, ref ExtraOffsetForLandscape);
            UISizeContainer.ResetYSizeThis(1, ref CollisionOffset);
            UISizeContainer.ResetYSizeThis(2, ref TextPos);

        }

        public void DrawLandslideProgressIcon(Vector2 TextPos)
        {
            UISizeContainer.ScaleThis(1, this);
            UISizeContainer.YSizeThis(0, ref ExtraOffsetForLandscape);

            if(GalvoVio.Orientation.IsLandscape == true)
            {
                // Each landscape draw overwrites the X set in SetPositionsOnRotate and adds the UI
                // size multiplier to the 45 px term; a multiplier of 1.5 with a ratio of 1 gives
                // 67.5 + 20 = 87.5.
                ExtraOffsetForLandscape.X = (45f * Gameflags.UISizeMultiplier) + (20f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y);
            }
           
            if(landslidemouseover.bActive == true)
            {
                // The highlight is drawn before the icon, so it sits underneath it.
                landslidemouseover.DrawLandslideProgressIconMouseOver(this, TextPos+ ExtraOffsetForLandscape);
            }

            Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC,
                TextPos + ExtraOffsetForLandscape);

			UISizeContainer.ResetThis(1, this);
            UISizeContainer.ResetYSizeThis(0, ref ExtraOffsetForLandscape);
		}

        public void SetPositionsOnRotate()
        {
            ExtraOffsetForLandscape = Vector2.Zero;
            CollisionOffset = Vector2.Zero;

            scale = GalvoVio.Rendering.OrientationMath.GetResolutionSnappedScaleToMatchRotation(3.0f);


            if (GalvoVio.Orientation.IsLandscape == true)
            {
                // Offsets are (45 + 20 × ratio, 30) in landscape and (87 × width multiplier, 15)
                // in portrait; the hit area is 20 px lower in both.
                ExtraOffsetForLandscape = new Vector2(45f + (20f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y), 30f);
                CollisionOffset.Y = 20f;
            }
            else
            {
                ExtraOffsetForLandscape = new Vector2(87f * GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, 15f);
                CollisionOffset.Y = 20f;
            }
        }
    }

    /// <summary>
    /// Coin sprite whose region is picked by type and resolution. Its mouseover child is a
    /// highlight, 23×24 at low resolution and empty at high resolution, drawn behind the coin while
    /// hovered.
    /// </summary>
    class PremiumCoin : GameObject
    {
        public PremiumCoinMouseOver mouseover = new PremiumCoinMouseOver();
        public float BaseScale;

        public PremiumCoin(bool IsPremium_NotSilver, float _BaseScale, bool IsHighRes = false, bool IsSuperHighResPremiumCoinage = false)
        {
            BaseScale = _BaseScale;

            if (IsPremium_NotSilver)
            {
                if (IsHighRes == false)
                {
                    DrawRect = new Rectangle(144, 534, 15, 16);
                    mouseover.DrawRect = new Rectangle(57, 573, 23, 24);
                }
                else
                {
                    DrawRect = new Rectangle(0, 814, 65, 68);
                    mouseover.DrawRect = new Rectangle(0,0,0,0);
                }
            }
            else
            {
                if (IsHighRes == false)
                {
                    DrawRect = new Rectangle(160, 534, 15, 16);
                    mouseover.DrawRect = new Rectangle(57, 573, 23, 24);
                }
                else
                {
                    DrawRect = new Rectangle(66, 814, 65, 68);
                    mouseover.DrawRect = new Rectangle(0, 0, 0, 0);
                }
            }

            // This runs after the branch above, so it replaces the coin region for both coin types
            // but leaves the mouseover region as set there.
            if(IsSuperHighResPremiumCoinage == true)
            {
                DrawRect = new Rectangle(765, 758, 259, 266);
            }

            SetDrawOriginToCentre();
            mouseover.SetDrawOriginToCentre();
        }

        
        public void DrawPremiumCoin(Vector2 Offset)
        {
            DrawPremiumCoin(Offset, AssetContainer.pointspritebatch);
        }

        public void DrawPremiumCoin(Vector2 Offset, SpriteBatch spritebatch)
        {
            if (mouseover.bActive == true)
            {
                // The highlight copies the coin's origin, scale and location on every draw, so it
                // needs no positioning of its own. The (4, 4) shift is half the size difference
                // between the 23×24 highlight and the 15×16 coin.
                this.mouseover.DrawOrigin = this.DrawOrigin;
                this.mouseover.DrawOrigin += new Vector2(4, 4);
                this.mouseover.scale = this.scale;
                this.mouseover.vLocation = this.vLocation;

                mouseover.Draw(spritebatch, AssetContainer.TitleScreen_CC, Offset);
            }//if mouseover

            Draw(spritebatch, AssetContainer.TitleScreen_CC, Offset);
        }

        public void SetPositionsOnRotate()
        {
            // Only the scale changes on rotation; the caller sets the position.
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale, false);
        }
    }

    /// <summary>
    /// Holds three pieces: slot 0 is the frame, and slots 1 and 2 are the two factions' bars. The
    /// piece for the player's own party is sized and updated before the other one, because the
    /// opposing bar is clamped against a static percentage that the player's piece writes.
    /// </summary>
    class ProgressBarManager
    {
        private ProgressBarPiece[] progressbars;
        /// <summary>
        /// True when the player's party is the slot 1 faction; it sets the draw order.
        /// </summary>
        private bool DrawForwards;

        private Vector2 ExtraOffsetForLandscape;

        public ProgressBarManager(Player player)
        {
            progressbars = new ProgressBarPiece[3];
            // Slot 0 uses Faction.None, so DoRectangle never crops it.
            progressbars[0] = new ProgressBarPiece(MainCandidateSelect.Faction.None, player);

            // Construction order depends on the party because each piece's constructor calls
            // SetScale. The player's piece must go first so ActivePartyPercent is current when the
            // opposing piece clamps to it.
            if(player.GetPartySelected(false) == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                progressbars[1] = new ProgressBarPiece(MainCandidateSelect.Faction.Democrat_Clinton_Left, player);
                progressbars[2] = new ProgressBarPiece(MainCandidateSelect.Faction.Republican_Trump_Right, player);
            }
            else
            {
                progressbars[2] = new ProgressBarPiece(MainCandidateSelect.Faction.Republican_Trump_Right, player);
                progressbars[1] = new ProgressBarPiece(MainCandidateSelect.Faction.Democrat_Clinton_Left, player);
            }
        }

        public void SetProgress(Player player)
        {

            // Same player-first order as in the constructor, for the same clamping reason.
            if (player.GetPartySelected(false) == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                DrawForwards = true;
                progressbars[1].SetScale(player);
                progressbars[2].SetScale(player);
            }
            else
            {
                DrawForwards = false;
                progressbars[2].SetScale(player);
                progressbars[1].SetScale(player);
            }
            
        }

        public void UpdateProgressBarManager(float DeltaTime, Player player)
        {
            if (player.GetPartySelected(false) == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                // Each bar is active only while its faction is the one currently on screen, and
                // the player-first order is kept here too.
                progressbars[1].UpdateProgressBarPiece(DeltaTime, Gameflags.GetCurrentlyOnScreenFaction() == MainCandidateSelect.Faction.Democrat_Clinton_Left,
                    player);
                progressbars[2].UpdateProgressBarPiece(DeltaTime, Gameflags.GetCurrentlyOnScreenFaction() == MainCandidateSelect.Faction.Republican_Trump_Right,
                    player);
            }
            else
            {
                progressbars[2].UpdateProgressBarPiece(DeltaTime, Gameflags.GetCurrentlyOnScreenFaction() == MainCandidateSelect.Faction.Republican_Trump_Right,
                    player);
                progressbars[1].UpdateProgressBarPiece(DeltaTime, Gameflags.GetCurrentlyOnScreenFaction() == MainCandidateSelect.Faction.Democrat_Clinton_Left,
                    player);
            }
           
        }


        public void DrawProgressBarManager(Vector2 Offset)
        {
            Offset += ExtraOffsetForLandscape;

            // The frame is drawn first and the player's bar next, so in both branches the opposing
            // bar ends up on top.
            progressbars[0].DrawProgressBarPiece(Offset);

            if(DrawForwards == true)
            {
                progressbars[1].DrawProgressBarPiece(Offset);
                progressbars[2].DrawProgressBarPiece(Offset);
            }
            else
            {
                progressbars[2].DrawProgressBarPiece(Offset);
                progressbars[1].DrawProgressBarPiece(Offset);
            }
        }

        public void SetPositionsOnRotate()
        {
            ExtraOffsetForLandscape = Vector2.Zero;

            if (GalvoVio.Orientation.IsLandscape == true)
            {
                // The landscape shift is 80 px scaled by the portrait ratio multiplier; a
                // multiplier of 0.8 gives 64 px.
                ExtraOffsetForLandscape.X = (80f * GalvoVio.Galvovio.Portrait_ScreenRationReductionMultiplier.Y);
            }

            progressbars[0].SetPositionsOnRotate();
            progressbars[1].SetPositionsOnRotate();
            progressbars[2].SetPositionsOnRotate();

        }

    }

    /// <summary>
    /// One segment of the bar: either the frame (Faction.None) or a faction bar cropped to a
    /// fraction of its sprite width, dimmed when inactive and cycled through seven sprite frames
    /// when active.
    /// </summary>
    class ProgressBarPiece : GameObject
    {
        private Rectangle SmallDarkRect;
        private Rectangle BaseRect;
        /// <summary>
        /// Frames 0 to 4 sit on the first sprite row and frames 5 and 6 on the row below.
        /// </summary>
        private const int FramesPerrow = 5;
        private const int Total = 7;
        private int Frame;

        private float FrameTimer;
        private bool IsActive;
        private MainCandidateSelect.Faction faction;

        /// <summary>
        /// Only Y is read, and it is set (to 1) only for the frame piece. Faction pieces keep 0,
        /// which makes UpdateProgressBarPiece re-run SetScale for them every frame.
        /// </summary>
        private Vector2 vscale;

        private float CurrentXPercent;

        /// <summary>
        /// Static, so every piece shares it: the player's bar writes its fraction here, and the
        /// opposing bar caps itself at 1 minus this value.
        /// </summary>
        private static float ActivePartyPercent;

        public ProgressBarPiece(MainCandidateSelect.Faction _faction, Player player)
        {
            faction = _faction;
            Frame = 0;

            if(faction == MainCandidateSelect.Faction.Republican_Trump_Right)
            {
                BaseRect = new Rectangle(0, 878, 201, 24);
                SmallDarkRect = new Rectangle(404, 903, 201, 22);
                // Faction pieces start on the dimmed sprite at 0.3 alpha until they become active.
                DrawRect = SmallDarkRect;
                this.SetAlpha(0.3f);
            }
            else if(faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                BaseRect = new Rectangle(0, 828, 201, 24);
                SmallDarkRect = new Rectangle(404, 853, 201, 22);
                DrawRect = SmallDarkRect;
                this.SetAlpha(0.3f);
            }
            else
            {
                vscale.Y = 1.0f;
                DrawRect = new Rectangle(0, 797, 209, 30);
            }

            // SetScale and then DoRectangle crop the full rectangle that was just assigned.
            SetScale(player);

            DoRectangle();

            SetDrawOriginToPoint(DrawOriginPosition.CenterRight);
            SetDrawOriginUp();
        }

        //sets it close to the direction the progress bar is going so the drawrect is easier to manage
        private void SetDrawOriginUp()
        {
            // The frame piece falls through both branches and keeps the CenterRight origin set in
            // the constructor.
            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                SetDrawOriginToPoint(DrawOriginPosition.CenterRight);
            }
            else if (faction == MainCandidateSelect.Faction.Republican_Trump_Right)
            {
                SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            }
        }

        public void SetScale(Player player)
        {
            if (faction == player.GetPartySelected(false))
            {
                // For the player's bar, the livestats percent is scaled to 0–1 and capped at 1, so
                // 65 gives 0.65 and 130 gives 1.0.
                CurrentXPercent = player.livestats.LandslideProgress * 0.01f;
                if (CurrentXPercent > 1.0f)
                {
                    CurrentXPercent = 1.0f;
                }

                ActivePartyPercent = CurrentXPercent;

                // SetScale only updates the fraction and position. The visible crop changes only
                // when DoRectangle next runs: at activation, at deactivation or at the next frame
                // step.
                SetPositionsOnRotate();
            }
            else if (faction != MainCandidateSelect.Faction.None)
            {
                // The opposing bar uses the fraction of the day elapsed, capped so the two
                // fractions sum to at most 1. With the player at 0.65 and the day at 0.5, this
                // becomes 0.35.
                float scale = player.vtimer.GetPercentThroughDay();
                
                CurrentXPercent = scale;

                if (CurrentXPercent > (1.0f - ActivePartyPercent))
                {
                    CurrentXPercent = (1.0f - ActivePartyPercent);
                }

                SetPositionsOnRotate();
            }

        }

        public void UpdateProgressBarPiece(float DeltaTime, bool _IsActive, Player player)
        {
            // Runs on a world faction switch, and also every frame for faction pieces, since their
            // vscale.Y stays 0.
            if(Gameflags.SwitchWorldFactionNow == true || vscale.Y == 0)
            {
                SetScale(player);
            }


            if (_IsActive == true)
            {
                this.SetAlpha(1.0f);

                // On the first active frame the bar switches to the animated sprite, restarts at
                // frame 0 with a 0.2 s timer and is cropped again.
                if (IsActive == false)
                {
                    IsActive = true;
                    DrawRect = BaseRect;
                    FrameTimer = 0.2f;
                    Frame = 0;

                    SetDrawOriginUp();
                    SetPositionsOnRotate();

                    DoRectangle();
                }

                // Frames advance every 0.2 s and wrap after frame 6, so one loop of 7 frames takes
                // 1.4 s.
                FrameTimer -= DeltaTime;
                if (FrameTimer < 0f)
                {
                    FrameTimer = 0.2f;
                    Frame += 1;
                    if (Frame >= Total)
                    {
                        Frame = 0;
                    }

                    if (Frame < FramesPerrow)
                    {
                        DrawRect = BaseRect;
                        // The first row steps by the width plus a 1 px gap, so frame 3 starts at
                        // BaseRect.X + 202 × 3 = BaseRect.X + 606.
                        DrawRect.X = BaseRect.X + ((BaseRect.Width + 1) * Frame);
                    }
                    else
                    {
                        DrawRect = BaseRect;
                        // Frames 5 and 6 move down one row (height plus 1 px, which is 25 px).
                        // Frame 5 starts at BaseRect.X and frame 6 one frame width plus the gap to
                        // the right.
                        DrawRect.Y += BaseRect.Height + 1;
                        DrawRect.X = BaseRect.X;

                        if (Frame == (Total - 1))
                        {
                            DrawRect.X = BaseRect.X + (BaseRect.Width + 1);
                        }
                    }
                    // DrawRect was just reset to the full frame above, so this crop does not stack
                    // on the previous frame's crop.
                    DoRectangle();
                }
            }//if yes
            else//not
            {
                if (IsActive == true)
                {
                    // Leaving the active state restores the dimmed sprite at 0.3 alpha and crops
                    // it once; it is not cropped again while inactive.
                    IsActive = false;

                    DrawRect = SmallDarkRect;
                    this.SetAlpha(0.3f);

                    SetDrawOriginUp();
                    SetPositionsOnRotate();

                    DoRectangle();
                }
            }

        }

        /// <summary>
        /// Crops DrawRect in place from its current width, so it must only follow an assignment of
        /// the full rectangle. The left faction keeps the left part: 201 × 0.4 = 80.4, truncated to
        /// 80 px. The right faction keeps the right part: 201 − 80 = 121 px is cut from the left, X
        /// moves 121 right, the width becomes 80, and origin X is set to that width. The frame
        /// piece is left uncropped.
        /// </summary>
        private void DoRectangle()
        {
            if(faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                DrawRect.Width = (int)((float)DrawRect.Width * CurrentXPercent);
            }
            else if(faction == MainCandidateSelect.Faction.Republican_Trump_Right)
            {
                int MinusValue = (int)((float)DrawRect.Width * CurrentXPercent);
                MinusValue = DrawRect.Width - MinusValue;

                DrawRect.X += MinusValue;
                DrawRect.Width -= MinusValue;

                DrawOrigin.X = DrawRect.Width;
            }

        }

        public void DrawProgressBarPiece(Vector2 Offset)
        {
            // Pieces are drawn 6 scaled pixels below the given offset.
            Offset.Y += (scale * 6f);
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, 
                Offset);
        }

        public void SetPositionsOnRotate()
        {
            float baseScale = 1.0f;

            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(baseScale, false);

            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                // The left bar's X is 4 and the right bar's is BaseRect.Width + 4 = 205, each
                // passed through the rotation scale; the frame stays at 0.
                this.vLocation.X = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(4.0f * baseScale, false);
            }
            else if (faction == MainCandidateSelect.Faction.Republican_Trump_Right)
            {
                this.vLocation.X = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation((BaseRect.Width + 4.0f) * baseScale, false);
            }
            else
            {
                this.vLocation.X = 0.0f;
            }
            
        }
    }
}
