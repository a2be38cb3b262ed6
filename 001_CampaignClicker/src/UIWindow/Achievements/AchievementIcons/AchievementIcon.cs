/*
 * One tile in the achievements grid: a frame, a portrait for job achievements, a lock, green or
 * red badge over it, and a pulsing glow when selected. The constructor reads the entry once to
 * choose the tint and badge, so a later change in the entry does not show until the tile is
 * rebuilt. SetPositionOnRotate lays the tile out from its slot, and both drawing and hit testing
 * add the caller's scroll offset to that position. The three badge objects are static and shared
 * by every tile.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.UIWindow.UpgradesTab.UpgradeArray;
using CampaignClicker.UIWindow.UpgradesTab;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.UIWindow.Buildings.BuildingSheet;
using CampaignClicker.UIWindow.Jobs.JobData;
using CampaignClicker.Achievements;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.Achievements.AchievementIcons
{
    class AchievementIcon : GameObject
    {
        IconFrame iconframe;
        /// <summary>
        /// Slot in the visible grid, which sets the row and column.
        /// </summary>
        public int PositionInArray;
        /// <summary>
        /// Index of the entry in its source list; the grid overwrites the constructor's value with
        /// it.
        /// </summary>
        public int IndexInSource;
        bool DrawTopIcon;
        static GameObject GreenOKAchievement;
        static GameObject RedOKAchievement;
        static GameObject LockedAchievment;
        AchievementOverLay overlaystate;
        public bool IsForJob;
        public bool IsSelected;
        public AchievementIcon(AchievementEntry achievemententry, int _PositionInArray)
        {
            HolderForGrids.MakeNew();

            // Badges are created once, by the first tile built, and reused by every later tile.
            if (GreenOKAchievement == null)
            {
                GreenOKAchievement = new GameObject();
                GreenOKAchievement.DrawRect = new Rectangle(235, 985, 32, 32);
                GreenOKAchievement.SetDrawOriginToCentre();

                RedOKAchievement = new GameObject();
                RedOKAchievement.DrawRect = new Rectangle(235, 952, 32, 32);
                RedOKAchievement.SetDrawOriginToCentre();

                LockedAchievment = new GameObject();
                LockedAchievment.DrawRect = new Rectangle(268, 985, 32, 32);
                LockedAchievment.SetDrawOriginToCentre();
            }

            PositionInArray = _PositionInArray;
            IndexInSource = _PositionInArray;
            iconframe = new IconFrame("O", true);
            IsForJob = false;
            if (achievemententry.IsForJob)
            {
                IsForJob = true;
                DrawTopIcon = true;
                // Only job entries get a portrait sprite; other tiles draw just the frame, because
                // DrawTopIcon stays false.
                DrawRect = JobPortraitPortraitIconData.getPortraitIconForJob(achievemententry.jobForThisAchievement);
                SetDrawOriginToCentre();
            }

            //if it is not earned
            if (achievemententry.IsEarned == false)
            {         
                // Unearned tiles are darkened to 10% brightness and get the lock badge.
                SetAllColours(0.1f, 0.1f, 0.1f);
                overlaystate = AchievementOverLay.Locked;
            }
            else
            {
                // Earned entries with no faction get the green badge and Evil ones get the red;
                // any other faction leaves the overlay at its default.
                if(achievemententry.Faction == Buildings.BuildingData.FactionPointType.None)
                {
                    overlaystate = AchievementOverLay.Good;
                }
                else
                {
                    if(achievemententry.Faction == Buildings.BuildingData.FactionPointType.Evil)
                    {
                        overlaystate = AchievementOverLay.Evil;
                    }
                }
            }

            IsSelected = false;

        }

        public bool UpdateAchievementIcon(float DeltaTime,Player player,Vector2 Offset)
        {
            bool IfOnGrid = false;

            // Only the first release slot is tested, and only when its X is above 0, meaning a
            // finger lifted this frame.
            if(player.player.touchinput.ReleaseTapArray[0].X > 0)
            {
                IfOnGrid = MathStuff.CheckPointCollision(true, Offset + this.vLocation, base.scale, iconframe.DrawRect.Width, iconframe.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]);
            }

            return IfOnGrid;
        }

        public void DrawAchievementIcon( Vector2 Offset)
        {
            Vector2 DrawPos = Offset + this.vLocation;

            // Skips tiles outside the view: Y of 800 or more, or below -50. Portrait also hides
            // tiles above the main screen offset plus 718, so with an offset Y of 0 a tile at Y
            // 700 is skipped.
            if (DrawPos.Y < 800)
            {
                bool Draw = true;

                if (DrawPos.Y < -50)
                {
                    Draw = false;
                }

                if (Orientation.IsLandscape == false)
                {

                    if (DrawPos.Y < MobileUIHeightManager.MainScreenOffset.Y + 768f - 50)
                    {
                        Draw = false;
                    }
                }

                if (Draw)
                {

                    iconframe.DrawIconFrame(DrawPos);


                    if (DrawTopIcon)
                    {
                        this.Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, Offset);

                        if (overlaystate != AchievementOverLay.None)
                        {
                            if (overlaystate == AchievementOverLay.Locked)
                            {
                                LockedAchievment.Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, DrawPos);
                            }

                            if (overlaystate == AchievementOverLay.Good)
                            {
                                GreenOKAchievement.Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, DrawPos);
                            }

                            if (overlaystate == AchievementOverLay.Evil)
                            {
                                RedOKAchievement.Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, DrawPos);
                            }
                        }
                    }

                    if (IsSelected)
                    {

                        // The shared glow is moved onto this tile before drawing, so one object
                        // serves the whole grid.
                        HolderForGrids.SelectedGlow.vLocation = this.vLocation + Offset;
                        HolderForGrids.SelectedGlow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
                    }
                }
            }
        }

        public void SetPositionOnRotate()
        {

            scale = 2.0f;
            int HowManyPerrow = 3;


            scale = Rendering.OrientationMath.GetScaleToMatchRotation(2f, false);

            iconframe.SetPositionOnRotate(scale);

            if (Orientation.IsLandscape == true)
            {
                
                // Landscape uses three square blocks per row, sized from the frame width times
                // scale, with the row height stretched by the upward screen-ratio multiplier; slot
                // 7 lands in column 1, row 2.
                Vector2 BlockSize = new Vector2((float)iconframe.DrawRect.Width * scale, (float)iconframe.DrawRect.Width * scale);

                BlockSize.Y = BlockSize.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                int X = PositionInArray % HowManyPerrow;
                int Y = PositionInArray / HowManyPerrow;

                vLocation = new Vector2(BlockSize.X * (float)X, BlockSize.Y * (float)Y);

                // Shifted left by the upgrades panel X, then moved by half a block so vLocation is
                // the block's centre.
                vLocation.X -= MobileUIHeightManager.UpgradesPos.X;

                vLocation = vLocation + (BlockSize * 0.5f);


            }
            else
            {

                float maxwidth = (iconframe.DrawRect.Height * 2);
                Vector2 BlockSize = Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(maxwidth, maxwidth), true, false, true);

                BlockSize.Y = BlockSize.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y;


                HowManyPerrow = 9;

                // Portrait columns are how many scaled blocks fit in 1024, truncated toward zero.
                HowManyPerrow = (int)(1024f / (BlockSize.X * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant));


                float X = PositionInArray % HowManyPerrow;
                float Y = PositionInArray / HowManyPerrow;

                vLocation = new Vector2((X * (float)iconframe.DrawRect.Height * scale), BlockSize.Y * Y);

                // Rows start below the reference screen height; the grid subtracts this again when
                // computing Highest.
                vLocation.Y += (float)Galvovio.ReferenceScreenRes.Y;

                vLocation.Y += BlockSize.Y * 0.5f;
                vLocation.X += BlockSize.X * 0.5f * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;


            }


            // The static badges take this tile's scale, so the last tile laid out sets it for all
            // of them.
            LockedAchievment.scale = scale;
            GreenOKAchievement.scale = scale;
            RedOKAchievement.scale = scale;
        }

    }
}
