/*
 * Shows one job's progress as a green bar with the job's icon beside it. Both are read from the
 * player's job progress entry at the index of the job type. Update refreshes bar and icon when the
 * progress reports a change, then checks taps only while the UI is not sliding. Draw places the
 * bar and icon around the same base location and, when IsSelected is set, adds a flashing yellow
 * outline.
 */
using CampaignClicker.UIWindow.Jobs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.UIWindow.Jobs.JobBar
{
    class JobProgressBar
    {
        public Vector2 vLoction;

        public JobData.JobType_Class jobtype;


        /// <summary>
        /// Bar length and border thickness, shared by every bar and used for layout.
        /// </summary>
        private static float BarLength = 200;
        private static float PixelSizeForBar = 3;

        GalvoVio.UIBar uibar;



        JobIcon jobicon;

        Vector2 IconOffset;

        Vector2 BarOffset;


        public bool IsSelected;

  

    


        public JobProgressBar(JobData.JobType_Class _jobtype, Player player)
        {
            jobtype = _jobtype;

            jobicon = new JobIcon(jobtype);
            // The bar is 200 by 40 with a 3-pixel border.
            uibar = new UIBar(new Vector2(BarLength, 40), PixelSizeForBar, Game1.WHitePixelRect);

            CampaignClicker.GenericUI.ColourData.SetGreenBar(uibar);

            // Fills the bar before the first frame, so it is correct even if no change is flagged
            // later.
            Refresh(player);


            SetPositionOnRotate();



            IsSelected = false;
        }

        public void Refresh(Player player)
        {
            // The progress list is indexed by the job type's integer value, so its order must
            // match the job type values.
            uibar.SetFullness(player.jobstatus.jobprogress.lobs_AndProgress[(int)jobtype].Percentage_Progress);
            jobicon.Refresh(player.jobstatus.jobprogress.lobs_AndProgress[(int)jobtype].IsUnknown, jobtype);

        }

        public bool UpdateJobProgressBar(float DeltaTIme, Player player, Vector2 Offset)
        {

            if (player.jobstatus.jobprogress.SomethingChanged)
            {
                Refresh(player);
            }

            bool boolresult = false;

            // Taps are ignored while the main UI is lerping.
            if (MobileUIHeightManager.UIIsLerping == false)
            {

               // The icon gets first claim on a tap, and the bar is checked only if the icon
               // returned false; either hit makes this method return true.
               boolresult= jobicon.UpdateJobIcon(Offset + vLoction + IconOffset, player);
               if (boolresult == false)
               {
                   boolresult= uibar.CheckUIBarForTaps(player.player.touchinput.ReleaseTapArray, vLoction + Offset +  BarOffset);

               }
            }
            return boolresult;

        }


        public void DrawJobProgressBar(Vector2 Offset)
        {

            uibar.DrawUI_Bar(AssetContainer.pointspritebatch, vLoction + Offset + BarOffset, AssetContainer.SpriteSheet, false);

           jobicon.DrawJobIcon(vLoction + Offset+IconOffset);

           if (IsSelected)
           {

               // The outline reuses the bar's outer frame at an alpha of 0.2 plus 0.4 times the
               // shared medium flashing alpha.
               uibar.FrameOuter.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLoction + Offset + BarOffset, uibar.FrameOuterScale,0,true,
                   uibar.FrameOuter.DrawRect,0.2f+GalvoVio.Objects.FlashingAlpha.Medium.fAlpha*0.4f, Color.Yellow, uibar.FrameOuter.DrawOrigin);
           }
        }

        public void SetPositionOnRotate()
        {
            float Thickness = OrientationMath.GetScaleToMatchRotation(PixelSizeForBar);


            // The icon sits half the bar length left of centre, less the border thickness; in
            // portrait the rotated vector of (-103, 0) replaces this.
            IconOffset = new Vector2(BarLength * -0.5f * OrientationMath.GetScaleToMatchRotation(1), 0);
            IconOffset.X -= Thickness;

            if (Orientation.IsLandscape == false)
            {
                IconOffset =  OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(BarLength * -0.5f-PixelSizeForBar, 0));

            }

            uibar.SetPositionsOnRotate();
            jobicon.SetPositionsOnRotate();
        }

    
    }
}
