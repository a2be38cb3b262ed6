/*
 * Drives the game's scenes as a state machine over Game1.gamestate; Game1.Update calls it once per
 * frame, and Game1 draws it inside its open sprite batches. Each update first advances the screen
 * fade and the purchase overlay. When the fade reaches black, it moves nextgamestate into
 * gamestate and restarts the fade, so scene changes happen at full black. Each scene has a SetUp
 * state that builds its manager and moves to the running state in the same frame; the manager is
 * then updated. Draw picks the manager for the running state, then draws the fade, the purchase
 * overlay and the mouse pointer over it.
 */
using GalvoVio.CoreMath;
using CampaignClicker.SplashScreen;
using GalvoVio;
using CampaignClicker.GameWindow;
using CampaignClicker.IdleMath;
using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.GameWindow.UI;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow;
using Microsoft.Xna.Framework.Media;
using GalvoVio.Particles;
using CampaignClicker.PC_Adverts;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.TitleScreen;
using CampaignClicker.WhiteHouseAscencion;
using CampaignClicker.Audio;
using CampaignClicker.CampaignFailed;
using CampaignClicker.NewVoteGot;
using CampaignClicker.Server;
using CampaignClicker.Adverts;

namespace CampaignClicker
{


    /// <summary>
    /// Wraps a JobRevealSequencer: each update passes on the world, player and delta, and Active
    /// keeps the sequencer's latest return value. Active is true before the first update.
    /// </summary>
    class NewJobRevealManager
    {
        CampaignClicker.NewJobTaken.JobRevealSequencer jobrevealsequencer;
        bool Active = true;

        public NewJobRevealManager(Player player)
        {

            jobrevealsequencer = new CampaignClicker.NewJobTaken.JobRevealSequencer();
        }

        public void UpdateNewJobRevealManager(float DeltaTime, Player player, GameWindow.World.WorldManager worldmanager)
        {
            Active = jobrevealsequencer.UpdateJobRevealSequencer(worldmanager, player, DeltaTime);

        }

        public void DrawNewJobRevealManager()
        {

        }

    }

    class GameStateManager
    {

        /// <summary>
        /// One manager per scene. Each is created in its SetUp branch below and must exist before
        /// the matching Draw case runs.
        /// </summary>
        CampaignClicker.SplashScreen.SplashManager splashmanager;

        CampaignClicker.GameWindow.GameWindowManager Gamewindowmanager;
        CampaignClicker.IdleMath.IdleMathManager idlemath;
        CampaignClicker.UIWindow.UIManager uimanager;

        CampaignClicker.Adverts.AdvertisingPlayer advertplayer;
        CampaignClicker.WhiteHouseAscencion.WhiteHouseAscensionSceneManager whitehouseacsnder;
        CampaignClicker.CampaignFailed.CampaignFailedManager campaignfailmanager;
        CampaignClicker.NewVoteGot.NewVoteGotManager newvotemanager;

        PCAdvertManager pcadvertmanager;

        public GameStateManager()
        {
        }

        /// <summary>
        /// DeltaTime is passed by ref, so a change made by PreUpdateUpdateGameWindowManager reaches
        /// the later updates in this frame and Game1's field.
        /// </summary>
        public void UpdateGameStateManager(ref float DeltaTime, Player[] players, ContentManager Content, ServerRequestManager serverrequestmanager, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {


            Game1.screenfade.UpdateScreenFade(DeltaTime);
            Game1.purchaseoverlay.UpdatePurchaseOverlay(players[0], DeltaTime);

            // Scene switch point: only a completed fade to black commits nextgamestate, and the
            // fade is then restarted with BeginFade(false).
            if (Game1.screenfade.FadeToBlackComplete == true)
            {
                Game1.Previousgamestate = Game1.gamestate;
                Game1.gamestate = Game1.nextgamestate;
                Game1.screenfade.BeginFade(false);
            }

            // A new SplashManager is created on every frame the state is None and reused in
            // SplashScreen. SplashScreen must therefore be entered from None, or splashmanager has
            // not been created.
            if (Game1.gamestate == GAMESTATE.None || Game1.gamestate == GAMESTATE.SplashScreen)
            {
                if (Game1.gamestate == GAMESTATE.None)
                {
                    splashmanager = new CampaignClicker.SplashScreen.SplashManager();
                }
                splashmanager.UpdateSplashManager(players, Content, DeltaTime, graphics, _GraphicsDevice);
            }

            else if (Game1.gamestate == GAMESTATE.PCAdvertManagerSetUp || Game1.gamestate == GAMESTATE.PCAdvert)
            {
                // SetUp states build their manager and move straight to the running state, so the
                // same frame's update already uses the new manager.
                if (Game1.gamestate == GAMESTATE.PCAdvertManagerSetUp)
                {
                    pcadvertmanager = new PCAdvertManager(players[0]);
                    Game1.gamestate = GAMESTATE.PCAdvert;
                }
                pcadvertmanager.UpdatePCAdvertManager(players[0], DeltaTime);
            }

            else if (Game1.gamestate == GAMESTATE.CampaignFailedSetUp || Game1.gamestate == GAMESTATE.CampaignFailed)
            {
                if (Game1.gamestate == GAMESTATE.CampaignFailedSetUp)
                {
                    campaignfailmanager = new CampaignFailedManager(players[0]);
                    Game1.gamestate = GAMESTATE.CampaignFailed;
                }
                campaignfailmanager.UpdateCampaignFailedManager(players[0], DeltaTime, GameWindow.UI.PreUpdateGameUIManager.textpopupmanager);
            }

            else if (Game1.gamestate == GAMESTATE.MainGameSetUp || Game1.gamestate == GAMESTATE.mainGame)
            {
                // Runs once per entry into the main game. Costs are checked, random music play
                // restarts only when returning from WhiteHouse, NewVoteGot or CampaignFailed, and
                // fresh window, UI, idle math and advert managers replace any earlier ones.
                if (Game1.gamestate == GAMESTATE.MainGameSetUp)
                {
                //This is expensive, only calcuate costs once a frame on setup
                    Game1.costHolder.CheckCosts();
                    if (Game1.Previousgamestate == GAMESTATE.WhiteHouse || Game1.Previousgamestate == GAMESTATE.NewVoteGot || Game1.Previousgamestate == GAMESTATE.CampaignFailed)
                    {
                        CampaignClicker.Audio.RandomPlayMusicController.ActivateRandomPlay( false,false);
                    }
                    Game1.ClsCLR.SetAllColours(0f, 0f, 0f);
                    Gamewindowmanager = new CampaignClicker.GameWindow.GameWindowManager(players[0]);
                    Game1.gamestate = GAMESTATE.mainGame;
                    // nextgamestate is set to mainGame as well, so a fade that completes later
                    // without a new target keeps the game in mainGame.
                    Game1.nextgamestate = Game1.gamestate;

                    uimanager = new CampaignClicker.UIWindow.UIManager(players[0]);
                    idlemath = new CampaignClicker.IdleMath.IdleMathManager();

                    advertplayer = new AdvertisingPlayer();

                    // Asks for the tab buttons to be rebuilt for the new UIManager.
                    Gameflags.SetUpTabButtons_Enabled = true;
                }

                advertplayer.UpdateAdvertisingPlayer(players[0], DeltaTime);


                // The time-up popup needs the day to be over, no advert playing and no popup open.
                // Generation is blocked as soon as these hold, but the popup waits until neither
                // the title screen nor candidate selection is active.
                if (Gameflags.DayIsCompleteTryingToShowResults && advertplayer.status == AdvertStatus.None && TextPopUpManager.GetPopUpIsActive() == false )
                {
                    players[0].livestats.BlockGeneration = true;
                    if (TitleScreenManager.TitleSCreenIsActive==false && CampaignClicker.MainCandidateSelect.CandidateelectionManager.Active ==false)
                    {
                        players[0].livestats.BlockGeneration = true;
                        PopUpData popupdata = new PopUpData();
                        popupdata.SetPopUpForTimeUp();

                        TextPopUpManager.ActivatePopUp(popupdata);
                    }
                  
                }

                // PreUpdate runs first, so any change it makes to DeltaTime reaches the UI and
                // game window updates.
                Gamewindowmanager.PreUpdateUpdateGameWindowManager(ref DeltaTime, players[0]);
                {
                    uimanager.UpdateUIManager(DeltaTime, players[0], graphics, _GraphicsDevice);
                    Gamewindowmanager.UpdateGameWindowManager(DeltaTime, players[0]);
                }
                // Server polling runs only in the main game and only when a manager was passed in.
                if (serverrequestmanager != null)
                {
                    serverrequestmanager.UpdateServerRequestManager();
                }
               
            }
        
            else if (Game1.gamestate == GAMESTATE.WhiteHouseSetUp || Game1.gamestate == GAMESTATE.WhiteHouse)
            {
                if (Game1.gamestate == GAMESTATE.WhiteHouseSetUp)
                {
                    // Clears the day-end and popup flags before the ascension scene is built and
                    // DoAscension(false) runs; the state then moves to WhiteHouse.
                    Gameflags.SetUpOnAscend(players[0]);

                    whitehouseacsnder = new CampaignClicker.WhiteHouseAscencion.WhiteHouseAscensionSceneManager(players[0]);

                    players[0].DoAscension(false);
                    Game1.gamestate = GAMESTATE.WhiteHouse;

                }
                whitehouseacsnder.UpdateWhiteHouseAscensionSceneManager(DeltaTime, players[0]);
            }
            else if (Game1.gamestate == GAMESTATE.NewVoteGot || Game1.gamestate == GAMESTATE.NewVoteGotSetUp)
            {

                if (Game1.gamestate == GAMESTATE.NewVoteGotSetUp)
                {
                    Game1.gamestate = GAMESTATE.NewVoteGot;
                    newvotemanager = new NewVoteGotManager(players[0]);
                }
                newvotemanager.UpdateNewVoteGotManager(DeltaTime, players[0]);
            }
        }

        /// <summary>
        /// Only running states draw a scene. SetUp states and None draw none, but the fade, overlay
        /// and pointer below still draw.
        /// </summary>
        public void DrawGameStateManager()
        {

            switch (Game1.gamestate)
            {
                case GAMESTATE.SplashScreen:
                    splashmanager.DrawSplashManager();
                    break;

                case GAMESTATE.mainGame:
                    // While the title screen is up, only it is drawn. Otherwise UI pre-draw, game
                    // window, UI, game window post-draw and adverts draw in that order, which sets
                    // their stacking within each batch.
                    if (TitleScreenManager.TitleSCreenIsActive == true)
                    {
                        Gamewindowmanager.DrawTitleScreen();
                    }
                    else
                    {
                        uimanager.PreDrawUIManager();

                        Gamewindowmanager.DrawGameWindowManager();
                      
                        uimanager.DrawUIManager();
                        Gamewindowmanager.PostDrawwGameWindowManager();

                        advertplayer.DrawAdvertisingPlayer();
                    }

                    break;

                case GAMESTATE.WhiteHouse:
                    whitehouseacsnder.DrawWhiteHouseAscensionSceneManager();
                    break;
                case GAMESTATE.PCAdvert:
                    pcadvertmanager.DrawPCAdvertManager();
                    break;

                case GAMESTATE.CampaignFailed:
                    campaignfailmanager.DrawCampaignFailedManager(PreUpdateGameUIManager.textpopupmanager);
                    break;

                case GAMESTATE.NewVoteGot:
                    newvotemanager.DrawNewVoteGotManager();
                    break;

            }


            // The fade and the purchase overlay go to pointspritebatchTopLayer. Game1 ends that
            // batch before spriteBatchTopLayer and pointspritebatchTopLayer2, so sprites in those
            // two batches appear above the fade.
            Game1.screenfade.DrawFade(AssetContainer.pointspritebatchTopLayer, AssetContainer.SpriteSheet);

            Game1.purchaseoverlay.DrawPurchaseOverlay(AssetContainer.pointspritebatchTopLayer);

            //This is drpas second so it renders ona ll top of everything, incliding popups,.
            Game1.mousepointer.DrawMousePointer();


        }

    }
}
