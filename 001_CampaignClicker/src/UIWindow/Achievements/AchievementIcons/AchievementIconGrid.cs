/*
 * Builds and runs the achievements grid for one view filter. SetUpArray walks the custom
 * achievements and then the job achievements, keeps those that pass the filter, and gives each a
 * consecutive slot so the grid has no gaps. Taps toggle selection and open a popup for the tapped
 * entry. SetPositionsOnRotate lays the tiles out and reports in Highest how far the grid extends;
 * tiles need this call after SetUpArray, because neither the constructor nor SetUpArray makes it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow.UpgradesTab.UpgradeArray;
using CampaignClicker.UIWindow.UpgradesTab;
using GalvoVio;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.UI;
using Rendering = GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.Achievements.AchievementIcons
{
    class AchievementIconGrid
    {
        /// <summary>
        /// Added to the caller's offset when drawing.
        /// </summary>
        public Vector2 Origin;
        List<AchievementIcon> upgradeicons;
        /// <summary>
        /// Y of the last tile's centre, measured from the reference screen height in portrait; 0
        /// when there are no tiles.
        /// </summary>
        public float Highest;

        public AchievementIconGrid(Player player, ViewTypeForAchievements viewtype)
        {
  
            upgradeicons = new List<AchievementIcon>();

            SetUpArray(player, viewtype);
        }


        public void SetUpArray(Player player, ViewTypeForAchievements viewtype)
        {
            // Rebuilt from scratch, so calling this again replaces every tile and clears any
            // selection.
            upgradeicons = new List<AchievementIcon>();
            int IncrementingPosition = 0;

            //build array
            for (int i = 0; i < player.achievements.CustomAchievementsBaseForSave.Count; i++)
            {
                bool Add = CheckAdd(viewtype, player.achievements.CustomAchievementsBaseForSave[i]);

                if (Add)
                {
                    AchievementIcon icon = new AchievementIcon(player.achievements.CustomAchievementsBaseForSave[i], IncrementingPosition);
                    // Slot and source index differ once an entry is filtered out: if custom entry
                    // 0 is skipped, entry 1 takes slot 0 but keeps IndexInSource 1.
                    icon.IndexInSource = i;
                    IncrementingPosition++;
                    upgradeicons.Add(icon);
                }
            }



            for (int i = 0; i < player.achievements.JobAchievements.Count; i++)
            {
                bool Add = CheckAdd(viewtype, player.achievements.JobAchievements[i]);

                if (Add)
                {
                    // Job slots continue after the custom ones, while IndexInSource holds the
                    // job's index in its own list.
                    AchievementIcon icon = new AchievementIcon(player.achievements.JobAchievements[i], IncrementingPosition);
                    icon.IndexInSource = i;
                    IncrementingPosition++;
                    upgradeicons.Add(icon);
                }
            }


        }

        bool CheckAdd(ViewTypeForAchievements viewtype, CampaignClicker.Achievements.AchievementEntry entry)
        {
            bool RetVal = true;

            // Complete keeps only earned entries, Incomplete keeps only unearned ones, and any
            // other view keeps both.
            if (viewtype == ViewTypeForAchievements.Complete)
            {
                if (entry.IsEarned == false)
                {
                    RetVal = false;
                }
            }
            else
            {
                if (viewtype == ViewTypeForAchievements.Incomplete)
                {
                    if (entry.IsEarned == true)
                    {
                        RetVal = false;
                    }
                }
            }


            // Hidden entries are dropped whatever the view.
            if(entry.IsHidden)
            {
                RetVal = false;
            }

            return RetVal;

        }

        public void DeselectAll()
        {
            for (int i = 0; i < upgradeicons.Count; i++)
            {
                upgradeicons[i].IsSelected = false;
            }
        }

        public void UpdateAchievementIconGrid(Vector2 Offset, Player player, float DeltaTime)
        {

            // The glow is animated once per grid update, not once per tile.
            HolderForGrids.SelectedGlow.AlphaCycle(1f, 0.7f, 0.3f);
            HolderForGrids.SelectedGlow.UpdateColours(DeltaTime);

            bool someupgradehasbeenclicked = false;

            for (int i = 0; i < upgradeicons.Count; i++)
            {

                bool IfOnGrid = upgradeicons[i].UpdateAchievementIcon(DeltaTime, player, Offset);


                if (IfOnGrid)
                {
                    if (someupgradehasbeenclicked == false)
                    {
                        // Tapping an unselected tile opens its popup, built from the list that
                        // IsForJob points to, and makes it the only selected tile; tapping the
                        // selected tile again just deselects it.
                        if (upgradeicons[i].IsSelected == false)
                        {
                            //create popup data
                            PopUpData data = new PopUpData();



                            if(upgradeicons[i].IsForJob)
                            {
                                data.SetUpPoUpForAchievemnt(player.achievements.JobAchievements[upgradeicons[i].IndexInSource], player);
                            }
                            else
                            {
                                data.SetUpPoUpForAchievemnt(player.achievements.CustomAchievementsBaseForSave[upgradeicons[i].IndexInSource], player);
                            }

                            for (int j = 0; j < upgradeicons.Count; j++)
                            {
                                upgradeicons[j].IsSelected = false;
                            }

                            
                            upgradeicons[i].IsSelected = true;
                            TextPopUpManager.ActivatePopUp(data);
                        }
                        else
                        {
                            upgradeicons[i].IsSelected = false;
                        }

                    }
                }


            }
        }


        public void DrawUpgradeArrayHolder(Vector2 Offset)
        {
            for (int i = 0; i < upgradeicons.Count; i++)
            {
                upgradeicons[i].DrawAchievementIcon(Offset + Origin);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The shared glow is scaled here, so rotation must reach the grid for the glow to
            // match the tiles.
            HolderForGrids.SelectedGlow.scale = Rendering.OrientationMath.GetScaleToMatchRotation(84, false);

            for (int i = 0; i < upgradeicons.Count; i++)
            {
                upgradeicons[i].SetPositionOnRotate();
            }

            
            Highest = 0;

            if (upgradeicons.Count > 0)
            {
               // The last tile sits in the lowest row because slots grow row by row.
               Highest = upgradeicons[upgradeicons.Count - 1].vLocation.Y;
            }

            if (Orientation.IsLandscape == false)
            {
                // Removes the offset each portrait tile adds below the reference screen, leaving
                // the grid's own height.
                Highest -= (float)Galvovio.ReferenceScreenRes.Y;
            }

        }


    }
}
