/*
 * Switches the jobs tab between the progress page and the stats page with a float lerp, where 0
 * shows progress and 1 shows stats. Each frame the lerp advances, and each page that is at least
 * partly visible is updated at an X offset of 1024 pixels times its slide. A page can report that
 * the user wants to leave it, which retargets the lerp and refreshes the other page. Only a page
 * at rest, with the value exactly 0 or 1, accepts input. Drawing uses flags set by the last
 * update, so update must run before draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using CampaignClicker;
using CampaignClicker.UIWindow.Jobs.JobBar;
using CampaignClicker.UIWindow.Jobs.Stats;

namespace CampaignClicker.UIWindow.Jobs
{
    class JobTabManager
    {
      
        JobProgressManager jobprogresmanager;
        StatsManager statsmanager;
        LerpHandler_Float lerper;
        bool DrawStats;
        bool DrawProgress;
        Vector2 LandscapeMultiplier;
        public JobTabManager(Player player) {
            jobprogresmanager = new JobProgressManager(player);
            statsmanager = new StatsManager(player);
            lerper = new LerpHandler_Float();
            SetPositionOnRotate();

        }

        public void RefreshOnOpen(Player player) {
            jobprogresmanager.RefreshOnOpn( player);
            statsmanager.RefreshOnOpen(player);
            SetPositionOnRotate();
        }
        public void UpdateJobTabManager(Player player, float DeltaTime) {
            if (GalvoVio.Orientation.RotationFlippedThisFrame) {
                SetPositionOnRotate();
            }
            DrawStats = false;
            DrawProgress = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // Both branches can run in one frame while sliding; e.g. at 0.5 progress is updated at
            // X 512 and stats also at X 512, and neither takes input.
            if (lerper.Value != 1) {
                DrawProgress = true;
                if (jobprogresmanager.UpdateJobProgressManager(player, DeltaTime, new Vector2(lerper.Value * 1024, 0) + MobileUIHeightManager.MainScreenOffset, lerper.Value == 0)) {
                    // The slide runs at speed 3 in landscape and 5 in portrait.
                    float Speed = 3;
                    if (GalvoVio.Orientation.IsLandscape == false) {
                        Speed = 5f;
                    }
                    lerper.SetLerp(true, 0, 1, Speed);
                    statsmanager.RefreshOnOpen(player);
                }
            }
            if (lerper.Value != 0) {
                DrawStats = true;
                if (statsmanager.UpdateStatsManager(lerper.Value == 1, player, DeltaTime, new Vector2(1024 - (lerper.Value* 1024), 0) + MobileUIHeightManager.MainScreenOffset))
                {
                    // Skips the return if the lerp is already heading back to 0, so repeated
                    // reports from the stats page do not restart it.
                    if (lerper.TargetValue != 0) {
                        float Speed = 3;
                        if (GalvoVio.Orientation.IsLandscape == false) {
                            Speed = 5f;
                        }
                        lerper.SetLerp(false, 0, 0, Speed, true);
                        jobprogresmanager.RefreshOnOpn(player);
                    }

                }
            }
        }
        public void DrawJobTabManager() {
            // Stats are drawn before progress, so progress is drawn on top where the two overlap.
            if (DrawStats) {
                if (GalvoVio.Orientation.IsLandscape) {
                    LandscapeMultiplier = new Vector2(-1, 0);
                }
                // In landscape the multiplier becomes (-1, 0), so stats come in from the left;
                // e.g. at lerp 0.25 X is -768. In portrait it stays (1, 0), and the same lerp
                // gives +768.
                statsmanager.DrawStatsManager(LandscapeMultiplier * ((1024 - (lerper.Value * 1024))) + MobileUIHeightManager.MainScreenOffset);
            }
            if (DrawProgress) {
                if (GalvoVio.Orientation.IsLandscape) {
                    LandscapeMultiplier = new Vector2(1, 0);
                }
                // Progress moves left as the lerp rises; at 0.25 it is drawn at X -256 with
                // multiplier (1, 0).
                jobprogresmanager.DrawJobProgressManager(LandscapeMultiplier * ((lerper.Value * 1024) * -1) + MobileUIHeightManager.MainScreenOffset);
            }

        }

        /// <summary>
        /// Both orientations reset the multiplier to (1, 0); only drawing in landscape changes it
        /// afterwards.
        /// </summary>
        public void SetPositionOnRotate() {
            if (GalvoVio.Orientation.IsLandscape) {
                LandscapeMultiplier = new Vector2(1, 0);
            }
            else {
                LandscapeMultiplier = new Vector2(1, 0);
            }
            jobprogresmanager.SetPositionOnRotate();
            statsmanager.SetPositionOnRotate();

        }




    }
}
