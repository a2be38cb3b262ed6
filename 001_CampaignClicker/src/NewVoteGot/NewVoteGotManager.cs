/*
 * Runs the screen shown after a new vote: a faint flag, a heading and a bar page that gets one
 * point added. The point is added after a one second delay, which a back press or a tap can cut
 * short. A second back press or tap then fades out towards the main game setup state. Input is
 * taken only while no screen fade is running. Each press that is used is cleared so it is not read
 * twice.
 */
using GalvoVio.Objects;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Rendering;
using Microsoft.Xna.Framework;
using GalvoVio.Text;
using CampaignClicker.NewJobTaken;
using GalvoVio.GeneralUI.Buttons;
using CampaignClicker.GenericUI;
using GalvoVio.GeneralUI;
using GalvoVio.BackgroundImageClasses;
using GalvoVio.GeneralUI.Text;
using Microsoft.Xna.Framework.Input;
using GalvoVio.Particles;
using CampaignClicker.UIWindow.GlobalStats.Bars;


namespace CampaignClicker.NewVoteGot
{
    class NewVoteGotManager
    {
        USAFlag usaflag;
        BarPageManager barpagemanager;
        NewVoteTextHeading textheading;
        public NewVoteGotManager(Player player)
        {
            
            Exiting = false;
            usaflag = new USAFlag();
            usaflag.scale = 5;
            barpagemanager = new BarPageManager(player,true);
            textheading = new NewVoteTextHeading(player);
            SetPositionsOnRotate(player);
            AddTimerDelay = 1;
            AddedPoint = false;
        }
        float AddTimerDelay;
        bool AddedPoint;
        bool Exiting;
        public void UpdateNewVoteGotManager(float DeltaTime,Player player)
        {
            usaflag.UpdateUSAFlag(DeltaTime);
            // Alpha is forced to 0.2 every frame so the flag stays faint.
            usaflag.SetAlpha(0.2f);
            barpagemanager.UpdateBarPageManager(DeltaTime,player);
            textheading.UpdateTextHeading(DeltaTime);
            if (AddTimerDelay > 0)
            {
                AddTimerDelay -= DeltaTime;
                // Tapping or pressing back during the delay skips straight to adding the point.
                if (player.inputmap.BackTapped || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    // Escape key pressed
                    if (!Game1.screenfade.FadeActive)
                    {
                        // Clearing the press here stops the same input from also passing the exit
                        // check below in this frame.
                        player.inputmap.BackTapped = false;
                        player.player.touchinput.MultiTouchTapArray[0].X = -1;
                        AddTimerDelay = 0;
                    }
                }
            }
            // AddedPoint makes this run once, so AddPoint is called a single time per screen.
            if (AddTimerDelay <= 0 && !AddedPoint)
            {
                AddedPoint = true;
                barpagemanager.AddPoint(player);
            }
            if(AddedPoint && !Exiting)
            {
                if (player.inputmap.BackTapped || player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    // Escape key pressed
                    if (!Game1.screenfade.FadeActive)
                    {
                        player.inputmap.BackTapped = false;
                        player.player.touchinput.MultiTouchTapArray[0].X = -1;
                        // Exiting stops later input from starting the fade again on following
                        // frames.
                        Exiting = true;
                        Game1.nextgamestate = GAMESTATE.MainGameSetUp;
                        Game1.Previousgamestate = GAMESTATE.WhiteHouse;
                        Game1.screenfade.BeginFade(true);
                    }
                }
            }
            // The layout is redone only on frames where the orientation flips.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(player);
            }
        }
        public void DrawNewVoteGotManager()
        {
            usaflag.DrawUSAFlag();
            textheading.DrawTextHeading();
            barpagemanager.DrawBarPageManager(new Vector2(0,-500));
        }
        void SetPositionsOnRotate(Player player)
        {
            textheading.SetPositionsOnRotte();
            barpagemanager.SetPositionsOnRotate(player);
            // In portrait the flag's base scale of 5 is multiplied by the portrait width
            // multiplier; in landscape it stays at 5.
            if (!Orientation.IsLandscape)
            {
                usaflag.scale = 5 * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;
            }
            else
            {
                usaflag.scale = 5;
            }
        }
    }
}
