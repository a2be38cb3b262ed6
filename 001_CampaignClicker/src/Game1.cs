/*
 * Hosts the MonoGame loop for the Android build. Initialize sets up content managers, the GalvoVio
 * rendering layer, assets, the players, and the advert and purchase services, and LoadContent
 * creates five sprite batches. Each Update handles back and exit requests, advances shared timers,
 * runs per-player and audio work in UpdateEveryFrameVGame, then hands off to GameStateManager,
 * which reads and writes the static gamestate fields here. Draw clears to the CLSColour value and,
 * for each split-screen viewport, opens all batches, lets GameStateManager draw, and closes them.
 * SaveOnExit is shared by the framework's exit hook and the in-game exit flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Main;
using GalvoVio.Rendering;
using GalvoVio.Serialisation;
using GalvoVio.Time;
using CampaignClicker.Steam;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.Server;
using CampaignClicker.Iap;
using CampaignClicker.PC_Adverts;
using CampaignClicker.Utils;
using CampaignClicker.GenericUI;
using SpringAdvert;

namespace CampaignClicker
{
    class Game1 : Game
    {

        /// <summary>
        /// Polled at the start of Update, which saves, exits and ends the process in that same
        /// frame.
        /// </summary>
        internal static bool ExitNextFrame = false;

        internal static IAP_RealMoneyCostHolder costHolder;
        internal static DateTimeManager datetimemanager;

        GraphicsDeviceManager graphics;

        internal static float GiilsMult = 0.5f; //THIS IS ABOUT SPRITE UPSCALING
        internal static Microsoft.Xna.Framework.Rectangle WHitePixelRect = new Rectangle(1, 1, 1, 1);

        internal static ContentManager MusicMngr, SFXMngr;

        internal static int VersionNumber = 20;

        GameStateManager gamestatemanager;

        private Player[] players;

        float DeltaTime;

        internal static CLSColour ClsCLR;

        internal static ScreenFade screenfade;
        internal static System.Random Rnd;

        /// <summary>
        /// gamestate picks what GameStateManager updates and draws. GameStateManager copies
        /// nextgamestate into it, and the old value into Previousgamestate, only when a fade to
        /// black completes.
        /// </summary>
        internal static GAMESTATE nextgamestate, gamestate, Previousgamestate;

        ServerRequestManager serverrequestmanager;

        private static int count = 0;

        /// <summary>
        /// Until this is true, BlockScreeResShiftTimer counts down seconds outside the splash
        /// screen and BlockScreenHoldTimer sums the time Z and X are held; see
        /// UpdateEveryFrameVGame.
        /// </summary>
        internal static bool HasSetResolution = false;

        private static float BlockScreeResShiftTimer = 20f;
        private static float BlockScreenHoldTimer;

        /// <summary>
        /// Static so GameStateManager can update and draw the overlay every frame, over whichever
        /// scene is running.
        /// </summary>
        internal static PurchaseOverlay purchaseoverlay;
        internal static MousePointer mousepointer = new MousePointer();

        internal static IAPManager iapmanager;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            ScreenRes.initializeScreenRes(graphics);
            serverrequestmanager = new ServerRequestManager();
        }

        protected override void Initialize()
        {
            // Music and sound effects get ContentManagers of their own, so each keeps its own
            // cache and can be unloaded without dropping the assets held by Content.
            MusicMngr = new ContentManager(base.Services, "Content");
            SFXMngr = new ContentManager(base.Services, "Content");
            Initialization.InitializeGalvoVio(base.GraphicsDevice);

            Initialization.InitializeGalvovioRendering(graphics, this.Window);
           
            Initialization.GetScreenResolution(base.GraphicsDevice);
            AssetContainer.LoadAssets(Content);
            gamestatemanager = new GameStateManager();
            // players is filled here through ref, so every players[0] use below has to come after
            // this call.
            GameVariables.InitializeGameVariables(ref players);
            CampaignClicker.Server.AdminCommManager.Singleton.Init(players[0]);
            SpringAdvert.AdvertManager.Init(MainActivity.Instance, players[0].signindata.CAC_UID);

            IsMouseVisible = true;

            iapmanager = new IAPManager();
            purchaseoverlay = new PurchaseOverlay();
         
            // In landscape the text size multiplier is scaled by the screen-ratio reduction on Y;
            // for example a Y value of 1 gives 0.95. Portrait always uses 1.
            if (Orientation.IsLandscape)
            {
                FlagSettings.TextSizeMultiplierForLandscapePlatforms = 0.95f * Galvovio.ScreenRationReductionMultiplier.Y;
               
            }
            else
            {
                FlagSettings.TextSizeMultiplierForLandscapePlatforms = 1f;
             
            }

            base.Initialize();
        }


        protected override void LoadContent()
        {
            AssetContainer.spriteBatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatchTopLayer = new SpriteBatch(GraphicsDevice);
            AssetContainer.spriteBatchTopLayer = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatchTopLayer2 = new SpriteBatch(GraphicsDevice);

            // Startup stops with an exception before any frame runs if either IsSteamVersion or
            // PlatformIsSteam is set on this build.
            if (FlagSettings.IsSteamVersion)
            {
                throw new Exception("STEAM VERSION ON MOBILE!!!! NOOOoooOOOOO");
            }
            if (Flags.PlatformIsSteam)
            {
                throw new Exception("Platform is Android but set to steam!");
            }
            
        }
        protected override void UnloadContent()
        {

        }

        

        /// <summary>
        /// No save is written while the game is in None, SplashScreen, Mr_MRsSetting or
        /// MainGameSetUp; from any other state players[0] saves.
        /// </summary>
        public void SaveOnExit()
        {
            if (gamestate == GAMESTATE.None || gamestate == GAMESTATE.SplashScreen || gamestate == GAMESTATE.Mr_MRsSetting || gamestate == GAMESTATE.MainGameSetUp )
            { return; }
            players[0].SaveOnExit();
        }

        /// <summary>
        /// Saving runs before the base teardown, so the player's state is stored while the game
        /// objects still exist.
        /// </summary>
        protected override void OnExiting(object sender, EventArgs args)
        {
           SaveOnExit();
            base.OnExiting(sender, args);
        }


        //This is Android Specific
        #region IAp

        #region Restore

        public static bool RestorePurchases()
        {
            return false;
        }
        #endregion


        #endregion

       

        protected override void Update(GameTime gameTime)
        {
            

            // A back press only opens the exit prompt popup and does not exit by itself.
            if (players[0].inputmap.BackTapped)
            {
                PopUpData popup = new PopUpData();
                popup.SetUpForExitPrompt();
              
                GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(popup);
            }

            // Saves first, then calls Exit, then ends the Java process with code 0.
            if (Game1.ExitNextFrame==true)
            {
                SaveOnExit();
                Exit();
                Java.Lang.JavaSystem.Exit(0);
               
            }

            AdminCommManager.SpringCommManager.PumpAndDump();
           
            
            // Frame time in seconds; a 60 fps frame gives about 0.0167.
            DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            ClsCLR.UpdateCLSColour(DeltaTime);
            SnappedPixelScale.UpdateEveryFrame();

            // Engine updates and per-player work run before GameStateManager, so any state switch
            // it makes sees this frame's input and timers.
            Updates.UpdateEveryFrame(DeltaTime, GraphicsDevice);
            UpdateEveryFrameVGame(players[0], graphics, datetimemanager, serverrequestmanager, GraphicsDevice, DeltaTime, gameTime.IsRunningSlowly);
            gamestatemanager.UpdateGameStateManager(ref DeltaTime, players, Content, serverrequestmanager, graphics, GraphicsDevice);

            // Outside MainGameSetUp and mainGame, the screen resolution is re-read and the ratio
            // rebuilt every frame; during those two states it is left as it is.
            if (gamestate != GAMESTATE.MainGameSetUp && gamestate!=GAMESTATE.mainGame)
            {
                Initialization.GetScreenResolution(GraphicsDevice);
                RenderMath.SetUpScreenRatio();
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(ClsCLR.GetColour());

            DrawSplitScreen();

            base.Draw(gameTime);

            //This HAs to be done just after a mouse draw call,, but only once per frame since only draws mouse when needed!!
            players[0].UpdateAfterbaeeDraw(GraphicsDevice);
        }

        public void UpdateEveryFrameVGame(Player player, GraphicsDeviceManager graphics, DateTimeManager datetimemanager,
          ServerRequestManager serverrequester, GraphicsDevice _GraphicsDevice, float DeltaTime, bool isRunningSlowly)
        {

            // For 20 seconds of frames outside the splash screen, holding Z and X after the player
            // has tried to load forces 800x600 once the summed hold time passes 0.8 s. The sum is
            // not reset on release, so two separate 0.5 s holds also pass. When the timer reaches
            // zero the window closes with no change. Either way HasSetResolution becomes true and
            // this block stops running.
            if (HasSetResolution == false && gamestate!=GAMESTATE.SplashScreen)
            {
                if (BlockScreeResShiftTimer > 0)
                {
                    BlockScreeResShiftTimer -= DeltaTime;
                    if (players[0].HasTriedToLoad && GalvoVio.Input.PC_KeyState.Z_Held && GalvoVio.Input.PC_KeyState.X_Held)
                    {
                        //force it

                        BlockScreenHoldTimer += DeltaTime;
                        if (BlockScreenHoldTimer > 0.8f)
                        {
                            HasSetResolution = true;
                            players[0].playerstats.gfxRes_ForSteam = GFX_Resolution._800_600;
                            ScreenResolutionManager.SetNewSCreenresolution(graphics, players[0], _GraphicsDevice);
                        }
                    }
                }
                else
                {
                    HasSetResolution = true;
                }
            }

            // Every player updates each frame, though the mouse handling below reads only
            // players[0].
            for (int i = 0; i < players.Length; i++)
            {
                players[i].UpdateGamePlayer(DeltaTime, datetimemanager, serverrequester, this);
            }

            // Cursor visibility is re-evaluated only on a frame where SwitchMouse is set; the
            // cursor then shows only when no controller is in use.
            if (players[0].inputmap.SwitchMouse)
            {
                IsMouseVisible = !players[0].inputmap.UsingController;
            }

            // MusicMngr goes by ref, so the music manager can use or replace the shared music
            // ContentManager.
            Audio.MusicManager.UpdateMusic(DeltaTime, ref MusicMngr);
            // IsActive tells the random music player whether the game window has focus.
            Audio.RandomPlayMusicController.UpdateRandomPlayMusicController(DeltaTime, this.IsActive);
            Audio.SoundEffectsManager.CleanSoundEffects(DeltaTime);

            AdvertManager.Update();

        }


        /// <summary>
        /// Draws the whole scene once per viewport in SplitScreenControler.viewports, with all five
        /// batches open around each pass.
        /// </summary>
        public void DrawSplitScreen()
        {
            int i = 0;
            foreach (Viewport viewport in SplitScreenControler.viewports)
            {
                // On a dual-screen platform the first viewport draws at 960x540 and every later
                // one at 640.5x360. The screen ratio is rebuilt before each viewport draws.
                if (FlagSettings.PlatformIsDualScreen)
                {
                    if (i==0)
                    {
                        GalvoVio.Game1.ScreenResolution = new Vector2(960, 540);
                    }
                    else
                    {
                        GalvoVio.Game1.ScreenResolution = new Vector2(640.5f,360f);
                    }
                    RenderMath.SetUpScreenRatio();
                }
                
                // All batches use Deferred mode, which sends nothing to the GPU until End. The End
                // order below therefore sets layering between batches: point sprites, then linear
                // sprites, then the three top layers in turn.
                AssetContainer.pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone);

                AssetContainer.pointspritebatchTopLayer.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.spriteBatchTopLayer.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone);
                AssetContainer.pointspritebatchTopLayer2.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.Default, RasterizerState.CullNone);

                gamestatemanager.DrawGameStateManager();

                i++;
               
                AssetContainer.pointspritebatch.End();
                AssetContainer.spriteBatch.End();

                AssetContainer.pointspritebatchTopLayer.End();
                AssetContainer.spriteBatchTopLayer.End();
                AssetContainer.pointspritebatchTopLayer2.End();

            }
        }

    }
}
