/*
 * One upgrade in the upgrades grid: a sprite from the icon sheet drawn over an IconFrame, with a
 * pop-in scale animation for newly unlocked or purchased upgrades, hover and selection glows, and
 * a release-tap test. The constructor copies lookup data from the player's upgrade entry, clears
 * its new flags, chooses the sprite and frame, and positions itself from its grid index via
 * SetPositionOnRotate. The holder calls UpdateUpgradeIcon each frame and, when it returns true,
 * reads buildingtype, the index fields and GetUpgradeSet to learn what was chosen. A placeholder
 * built with no entry stands in when nothing is available.
 */
using CampaignClicker.GameWindow.HUD;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.Localization;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.UIWindow.UpgradesTab.Icon_Data;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.FileInOut;
using GalvoVio.Lerp;
using GalvoVio.Rendering;
using System;

namespace CampaignClicker.UIWindow.UpgradesTab.UpgradeArray
{
    class UpgradeIcon : GameObject
    {
        IconFrame IconOnFrame;

        public bool CanAfford;

        /// <summary>
        /// Grid index across the whole holder; it sets the row and column in SetPositionOnRotate.
        /// </summary>
        int PositionInArray;

        public IconType icontype;

        UpgradeSet upgradesetref;

        public BuildingType buildingtype;


        public int UpgradeIndexFromStaticArray;

        public bool IsLastSelected;

        public int ProbableIntFromPlayerDataArray;

        bool MouseOver;
        PopLerper lerper;
        /// <summary>
        /// False for an upgrade that was just purchased but not just unlocked; while lerper is set,
        /// such an icon ignores taps and hover.
        /// </summary>
        bool AllowTap;
        /// <summary>
        /// Placeholder built with a null entry: it has no upgrade set and its index fields stay 0.
        /// </summary>
        bool IsDumbIconForCompletedSet;
        public UpgradeIcon(PlayerDir.UpgradeEntry entry, int Index, int _ProbableIntFromPlayerDataArray, bool _IsDumbIconForCompletedSet=false )
        {
            IsDumbIconForCompletedSet = _IsDumbIconForCompletedSet;
            AllowTap = true;
            if (IsDumbIconForCompletedSet == false)
            {
                if (entry.WasJustPurchased_IsNew || entry.WasJustUnlocked_IsNew)
                {

                    if (entry.WasJustPurchased_IsNew == true && entry.WasJustUnlocked_IsNew == false)
                    {
                        AllowTap = false;
                    }

                    // The flags on the shared entry are cleared so the pop-in plays only for the
                    // first icon built from that entry.
                    entry.WasJustUnlocked_IsNew = false;
                    entry.WasJustPurchased_IsNew = false;
                    lerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0, null);

                }
                this.ProbableIntFromPlayerDataArray = _ProbableIntFromPlayerDataArray;
                UpgradeIndexFromStaticArray = entry.UpgradeIndexFromStaticArray;
                buildingtype = entry.building;
                upgradesetref = entry.GetUpgradeSet();
                icontype = Icon_Data.IconData.GetStringToIconType(upgradesetref.Icon);
            }
            else
            {
                icontype = Icon_Data.IconType.Box;

            }
            PositionInArray = Index;
            if (IsDumbIconForCompletedSet == false)
            {
                // The frame's centre piece is coloured from the upgrade set's code, then SetGood
                // or SetEvil picks the frame sprite, with good taking precedence when both point
                // totals are positive.
                IconOnFrame = new IconFrame(entry, upgradesetref.CLR_ForBaseIcon);
                if (entry.GoodPoints > 0)
                {
                    IconOnFrame.SetGood();
                }
                else if (entry.EvilPoints > 0)
                {
                    IconOnFrame.SetEvil();
                }

                // Cursor upgrades use the per-icon rectangle from IconData; upgrades for other
                // buildings show their building's icon rectangle.
                if(entry.building == BuildingType.Cursor)
                {
                    this.DrawRect = IconData.icons_Info[(int)icontype].DrawRect;
                }
                else
                {
                    this.DrawRect = BuildingData.buildingentries[(int)entry.building].IconRact;
                }

                
            }
            else
            {
                IconOnFrame = new IconFrame("G", false);
                this.DrawRect = IconData.icons_Info[(int)icontype].DrawRect;


            }

            SetDrawOriginToCentre();
            // IconOnFrame must exist before this call, since the layout reads its size and sets
            // its scale.
            SetPositionOnRotate();

        }



        public void SetLerpIn()
        {
            lerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f, 0, null);
        }
        public UpgradeSet GetUpgradeSet()
        {
            return upgradesetref;
        }


        public bool UpdateUpgradeIcon(Player player, Vector2 Offset, float DeltaTime, bool CanTap)
        {
            bool Return = false;
            MouseOver = false;
            // While the mobile UI is lerping, the icon neither animates, hovers nor reports taps.
            if (!MobileUIHeightManager.UIIsLerping)
            {
                if (lerper != null)
                {
                    if (AllowTap == false)
                    {
                        CanTap = false;

                    }
                    lerper.OnUpdate(DeltaTime);

                }

                if (CanTap)
                {
                    if (Gameflags.HasMouseOver)
                    {
                        if (GameWindow.TextPopUp.TextPopUpManager.GetPopUpIsActive() == false)
                        {
                            MouseOver = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (int)IconOnFrame.DrawRect.Width, (int)IconOnFrame.DrawRect.Height, player.inputmap.MousePosition);

                        }
                    }

                    // A release whose X is greater than zero counts as a tap; the hit box is the
                    // frame's size at this icon's scale, placed at vLocation plus Offset.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                    {
                        Return = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (int)IconOnFrame.DrawRect.Width, (int)IconOnFrame.DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]);
                    }

                }


            }
            return Return;
        }


        public void DrawUpgradeIcon(Vector2 Offset)
        {
            // scale is swapped for scale times the pop value only for this draw and restored at
            // the end, so layout and hit tests keep the unanimated scale; for example, scale 2
            // with CurrentValue 1.5 draws at 3. The frame keeps its own scale, so only the inner
            // sprite pops.
            float scale_temp = 0;
            if (lerper != null)
            {
                scale_temp = this.scale;
                this.scale = scale * lerper.CurrentValue;
            }

            IconOnFrame.DrawIconFrame(Offset + vLocation);
            Draw(AssetContainer.pointspritebatch, AssetContainer.IconsSheet, Offset);

            // Selection and hover share one glow object; hover draws it with the extra 0.4f
            // argument, and both can draw in the same frame.
            if (IsLastSelected == true)
            {
                HolderForGrids.SelectedGlow.vLocation = vLocation + Offset;
                HolderForGrids.SelectedGlow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet);
            }
            if (MouseOver == true)
            {
                HolderForGrids.SelectedGlow.vLocation = vLocation + Offset;
                HolderForGrids.SelectedGlow.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, 0.4f);
            }

            if(lerper!=null)
            {
                this.scale = scale_temp;
            }

        }

        public void SetPositionOnRotate()
        {
            this.scale = 2;
            int BoxesInWidth = 3;


            // Scale follows the orientation and is pushed to the frame, so icon and frame stay the
            // same size.
            this.scale = OrientationMath.GetScaleToMatchRotation(2, false);
            IconOnFrame.SetPositionOnRotate(scale);

            // Landscape uses three columns; each cell is the frame width times scale, with its
            // height stretched by the screen ratio. Index 4 gives column 1, row 1; with a width of
            // 42 and scale 2 the cell is 84 wide, so X = 84 - UpgradesPos.X + 42, where the half
            // cell centres the icon in its cell.
            if (Orientation.IsLandscape)
            {
                Vector2 NewVector = new Vector2(IconOnFrame.DrawRect.Width * scale, IconOnFrame.DrawRect.Width * scale);
                NewVector.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;

                int XPos = (PositionInArray % BoxesInWidth);
                int YPos = (PositionInArray / BoxesInWidth);
                vLocation = new Vector2(NewVector.X * XPos, NewVector.Y * YPos);

                vLocation.X -= MobileUIHeightManager.UpgradesPos.X;

                vLocation += NewVector * 0.5f;
                return;
            }
            else
            {
                // In portrait the cell is twice the frame height, converted for portrait and
                // stretched by the screen ratio.
                float NewVectorWidth = (IconOnFrame.DrawRect.Height * 2);
                Vector2 NewVector = OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(NewVectorWidth, NewVectorWidth), true, false, true);
      
                NewVector.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;

                // The column count is 1024 divided by the adjusted cell width, truncated; for
                // example, an adjusted width of 100 gives 10 columns.
                BoxesInWidth = (int)(1024.0f/ (NewVector.X * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant));

              

                float XPos =(float) (PositionInArray % BoxesInWidth);
                float YPos = (float)(PositionInArray / BoxesInWidth);
                // Columns step by the frame height times scale, while rows step by the converted
                // cell height.
                vLocation = new Vector2(XPos * (IconOnFrame.DrawRect.Height * this.scale), NewVector.Y * YPos);

                // The whole portrait grid is pushed down by ReferenceScreenRes.Y, and
                // UpgradeArrayHolder subtracts the same amount from Highest.
                vLocation.Y += Galvovio.ReferenceScreenRes.Y;
            

              


                vLocation.Y += NewVector.Y * 0.5f;

                vLocation.X += NewVector.X * 0.5f * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;


            }
        }
    }
}
