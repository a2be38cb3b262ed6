/*
 * Runs the progress page of the jobs tab, made of a stats button and the job bars, both drawn and
 * hit-tested at the same offset. A tap on the stats button is reported to the caller. A selected
 * job opens a text pop-up with its progress, and on a later frame the bars are deselected once no
 * pop-up is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using CampaignClicker.UIWindow.Jobs.JobBar;
using CampaignClicker.UIWindow.Jobs.Stats;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.UIWindow.Jobs.JobData;

namespace CampaignClicker.UIWindow.Jobs
{
    class JobProgressManager
    {

        StatsButton statsbutton;
        JobBarManager jobbarmanager;

        bool SomethingIsSelected_WaitingForUIToDeactivate;
        public JobProgressManager(Player player) {
            statsbutton = new StatsButton();
            jobbarmanager = new JobBarManager(player);
        }

        public void RefreshOnOpn(Player player) {
            jobbarmanager.RefreshOnOpn(player);
            SetPositionOnRotate();
        }

        /// <summary>
        /// Returns true only when the stats button was tapped and AllowInput is true; the tap test
        /// still runs when input is blocked, and its result is then discarded.
        /// </summary>
        public bool UpdateJobProgressManager(Player player, float DeltaTime, Vector2 Offset, bool AllowInput) {
            bool ReturnValue = statsbutton.UpdateStatsButton(Offset, player);
            if (AllowInput == false) {
                ReturnValue = false;
            }
            // This check runs before the bars update, so once the pop-up opened by an earlier
            // selection has closed, every bar is deselected.
            if (SomethingIsSelected_WaitingForUIToDeactivate) {
                if (!TextPopUpManager.GetPopUpIsActive()) {
                    jobbarmanager.DeselectAll();
                }
            }
            JobType_Class CurrentSelectedJob = jobbarmanager.UpdateJobBarManager(player, DeltaTime, Offset);
            // Any job other than None opens a freshly built pop-up for that job and arms the
            // deselect check above.
            if(CurrentSelectedJob!= JobType_Class.None) {
                PopUpData popdata = new PopUpData();
                popdata.SetUpPoUpForJobProgress(CurrentSelectedJob, player);
                SomethingIsSelected_WaitingForUIToDeactivate = true;
                TextPopUpManager.ActivatePopUp(popdata);
            }
            return ReturnValue;
        }
        public void DrawJobProgressManager(Vector2 Offset) {
            statsbutton.DrawStatsButton(Offset);
            jobbarmanager.DrawJobBarManager(Offset);
        }
        public void SetPositionOnRotate() {
            statsbutton.SetPositionOnRotate();
            jobbarmanager.SetPositionOnRotate();
        }
    }
}
