/*
 * Runs the global stats panel: it builds its parts, updates and draws them each frame, and
 * repositions them when the screen rotates. When GetLS(true) returns 0, the panel is locked into a
 * no-bars view. In that view update, draw and repositioning handle only the two spinning bar
 * layers and the NoBarsManager, then return early. Otherwise RefreshOnOpen must run before the
 * first update or draw, because it creates the bar pages, text header and help button those paths
 * use.
 */
using CampaignClicker.UIWindow.GlobalStats.Bars;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using CampaignClicker.PlayerDir;
using CampaignClicker.TitleScreen;
using CampaignClicker.Server;
using BrasaVel;
using GalvoVio;


namespace CampaignClicker.UIWindow.GlobalStats
{
    class GlobalStats_Manager
    {
        SpiningBarManager spinningbars;
        Vector2 SpinPos;

        SpiningBarManager spinningbars2;
        Vector2 SpinPos2;



        BarPageManager barpagemanager;
        WaitingIcon waitingicon;

        GlobalTextHeader globaltextheader;

        HelpButton helpbutton;

        Options.GameCenterButton gamecenterbutton;


        /// <summary>
        /// True while GetLS(true) is 0; when set, every per-frame and rotation path stops after the
        /// spinning bars and the no-bars view.
        /// </summary>
        bool IsLocked_SHowingNoBars;
        NoBarsManager nobarsmanager;

        public GlobalStats_Manager(Player player)
        {
            waitingicon = new WaitingIcon();

            // Two spinning bar layers with the same settings; they differ only in update speed and
            // fixed draw position.
            spinningbars = new SpiningBarManager(true, Vector2.Zero, new Vector3(0.4f, 0.3f, 0.2f), 0.2f);
            spinningbars2 = new SpiningBarManager(true, Vector2.Zero, new Vector3(0.4f, 0.3f, 0.2f), 0.2f);

            gamecenterbutton = new  Options.GameCenterButton(player,false,false);


            // Only the locked view is positioned here, because unlocked repositioning reaches the
            // page manager, header and help button, which are not created until RefreshOnOpen.
            if (player.stats.GetLS(true) == 0)
            {
                IsLocked_SHowingNoBars = true;
                nobarsmanager = new NoBarsManager();
                SetPositionsOnRotate(player);
            }
        }


        public void RefreshOnOpen(Player player)
        {
            // The locked state is worked out again on every open, so a player whose GetLS(true) is
            // no longer 0 now gets the bars.
            IsLocked_SHowingNoBars = false;
            if (player.stats.GetLS(true) == 0)
            {
                IsLocked_SHowingNoBars = true;
                nobarsmanager = new NoBarsManager();
            }
            if (IsLocked_SHowingNoBars == false)
            {



                // A pending reminder arrow is cleared only when it points at this tab; arrows for
                // other tabs stay.
                if (Gameflags.ShowingArrowOnTab && Gameflags.tabtoshowremindertapOver == CampaignClicker.UIWindow.Tabs.TABTYPE.GlobalVotes_MultiplayerStatus)
                {
                    Gameflags.ShowingArrowOnTab = false;
                    Gameflags.tabtoshowremindertapOver = CampaignClicker.UIWindow.Tabs.TABTYPE.None;
                }

                // Requests a poll and moves the next scheduled check to two minutes after now.
                LiveStats.WantToGetPoll = true;
                bool dlT;
                LiveStats.timeForNextCheck = Game1.datetimemanager.GetDateTimeNow(out dlT).AddMinutes(2);
                // The page manager, header and both buttons are rebuilt on each open and then
                // positioned, so they start from fresh state.
                barpagemanager = new BarPageManager(player,false);
                globaltextheader = new GlobalTextHeader();

                helpbutton = new HelpButton(false);

                gamecenterbutton = new Options.GameCenterButton(player,false,false);

                SetPositionsOnRotate(player);


                // The session flag is set before the score is checked, so at most one submission
                // is tried per session, and a score of 0 at that moment sends nothing for the rest
                // of the session.
                if (player.livestats.HasSubmittedLBScoreThisSession == false && player.socialmanager.GetIsSignedIn(SocialManager.GetBestSocialTypeForThisPlatform()))
                {
                    player.livestats.HasSubmittedLBScoreThisSession = true;
                    int campaignscore = player.stats.GetLS(false);
                    if (campaignscore > 0)
                    {
                        player.socialmanager.SubmitScoreToLeaderboard(campaignscore,0, SocialManager.GetBestSocialTypeForThisPlatform());
                    }
                }


            }

        }

        public void UpdateGlobalStats_Manager(float DeltaTime, Player player)
        {

 

            // Positions are recomputed only on the frame the rotation changes.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }


            // Both layers advance even in the locked view; the second turns at 0.25 of real time
            // and the first at 0.4, so they drift against each other.
            spinningbars2.UpateSpiningBarManager(DeltaTime * 0.25f);
            spinningbars.UpateSpiningBarManager(DeltaTime * 0.4f);

            if (IsLocked_SHowingNoBars)
            {
                nobarsmanager.UpdateNoBarsManager();
                return;
            }



            // Set when no request is in flight yet no global scores have arrived; the waiting icon
            // gets this along with the in-flight flag.
            bool DisplayWaitingForStats = false;
            if (ServerRequestManager.IsWaitingToGetScores == false && LiveStats.Globalscores == null)
            {
                DisplayWaitingForStats = true;
            }

            waitingicon.UpdateWaitigIcon(DeltaTime, ServerRequestManager.IsWaitingToGetScores, DisplayWaitingForStats);

            globaltextheader.UpdateTextHeader(DeltaTime);


            barpagemanager.UpdateBarPageManager(DeltaTime,player);


            helpbutton.UpdateHelpButton(MobileUIHeightManager.MainScreenOffset, DeltaTime,player);



            gamecenterbutton.UpdateGameCenterButton(MobileUIHeightManager.MainScreenOffset, player, DeltaTime);



        }

        public void DrawGlobalStats_Manager()
        {


            // Spinning bars are drawn only in portrait, at their fixed positions plus the screen
            // offset.
            if (Orientation.IsLandscape == false)
            {
                spinningbars2.DrawSpiningBarManager(SpinPos2 + MobileUIHeightManager.MainScreenOffset, AssetContainer.pointspritebatch, 1);
                spinningbars.DrawSpiningBarManager(SpinPos + MobileUIHeightManager.MainScreenOffset, AssetContainer.pointspritebatch, 1);
            }
            if (IsLocked_SHowingNoBars)
            {
                nobarsmanager.DrawNoBarsManager(MobileUIHeightManager.MainScreenOffset, AssetContainer.spriteBatch);

                return;
            }

            barpagemanager.DrawBarPageManager(MobileUIHeightManager.MainScreenOffset);


            waitingicon.DrawDrawWaitingIcon(MobileUIHeightManager.MainScreenOffset, false);

            globaltextheader.DrawTextHeader(MobileUIHeightManager.MainScreenOffset);

            helpbutton.DrawHelpButton(MobileUIHeightManager.MainScreenOffset, AssetContainer.pointspritebatch);



            // The game centre button takes the help button's horizontal slide offset, so the two
            // move in step sideways.
            gamecenterbutton.DrawGameCenterButton(new Vector2(MobileUIHeightManager.MainScreenOffset.X+ helpbutton.lerper.Offset.X, MobileUIHeightManager.MainScreenOffset.Y));
        }

        public void SetPositionsOnRotate(Player player)
        {
            spinningbars.SetPositionsOnRotate();
            SpinPos = new Vector2(1100, 1188.0f);
            spinningbars2.SetPositionsOnRotate();
            SpinPos2 = new Vector2(100, 778.0f);

            // Returns before touching the parts that do not exist in the locked state.
            if (IsLocked_SHowingNoBars)
            {
                nobarsmanager.SetPositionsOnRotate();
                return;
            }

            barpagemanager.SetPositionsOnRotate(player);
            waitingicon.SetPositionsOnRotate(false);

            globaltextheader.SetPositionsOnRotate();

            gamecenterbutton.SetUpPositionsOnRotate();
            helpbutton.SetPositionOnRotate();
        }

    }
}
