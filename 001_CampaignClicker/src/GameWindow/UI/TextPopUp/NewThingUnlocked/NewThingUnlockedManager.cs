/*
 * Runs the pop-up that reveals a newly unlocked item: spinning bars centred at (512, 350), a
 * FocusOfSpin built from the pop-up's candidate, and a HeadingForReveal. Input is ignored for the
 * first second. After that, a tap or back starts the exit on gobject and the heading, and the
 * update returns true once gobject's alpha reaches 0.
 */
namespace CampaignClicker.GameWindow.UI.TextPopUp.NewThingUnlocked
{
    internal class NewThingUnlockedManager
    {
        CampaignClicker.TitleScreen.SpiningBarManager spinningbarmanager;
        Gobject gobject;
        FocusOfSpin focusofspin;
        Microsoft.Xna.Framework.Vector2 CentreLocation;
        HeadingForReveal heading;

        public NewThingUnlockedManager(CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData.PopUpData popupdate, Player player)
        {
            gobject = new Gobject();
            CentreLocation = new Microsoft.Xna.Framework.Vector2(512, 350);
            spinningbarmanager = new CampaignClicker.TitleScreen.SpiningBarManager();
            spinningbarmanager = new CampaignClicker.TitleScreen.SpiningBarManager(false, CentreLocation, new Microsoft.Xna.Framework.Vector3(1, 1, 0.7f), 0.7f);
            spinningbarmanager.SetPositionsOnRotate();

            focusofspin = new FocusOfSpin(player, popupdate.candidate);
            heading = new HeadingForReveal(popupdate,player);
            exiting = false;
        }
        float Timer;
        bool exiting;

        public bool UpdateNewThingUnlockedManager(float DeltaTime, Player player)
        {
            bool OutBool = false;

            heading.UpdateHeadingForReveal(DeltaTime);
            gobject.UpdateGobject(DeltaTime);
            spinningbarmanager.UpateSpiningBarManager(DeltaTime);
            // The bars and the focus item take their alpha from gobject, so they fade along with
            // it.
            spinningbarmanager.SetAlpha(gobject.fAlpha * 0.5f);

            focusofspin.UpdateFocusOfSpin(DeltaTime);

            Timer += DeltaTime;
            // Timer starts at 0 as a field default, so taps within the first second are not taken.
            if(Timer > 1)
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
            {
                    // The exiting flag makes sure the exit calls run only once, even if taps
                    // continue.
                    if (!exiting)
                    {
                        player.inputmap.BackTapped = false;
                        exiting = true;
                        gobject.Exit();
                        heading.Exit();
                    }
            }

            if(exiting)
            { 
                if(gobject.fAlpha == 0)
                    OutBool = true;
            }
            // Touch input is emptied every frame, after this method's own check has read it.
            player.EmptyTouchInput(true);
            return OutBool;
        }
        public void DrawNewThingUnlockedManager()
        {
            gobject.DrawGobject();
            spinningbarmanager.DrawSpiningBarManager(Microsoft.Xna.Framework.Vector2.Zero, AssetContainer.pointspritebatchTopLayer, gobject.fAlpha);
            heading.DrawHeadingForReveal();
            focusofspin.DrawFocusOfSpin(CentreLocation, gobject.fAlpha);
        }
        public void SetPositionsOnRotate()
        {
            spinningbarmanager.SetPositionsOnRotate();
            focusofspin.SetPositionsOnRotate();
            heading.SetPositionsOnRotate();
        }
    }
}
