/*
 * Drives the splash screen, doing nothing while a screen fade runs. It waits until the logo has
 * been drawn a few times, then loads assets in two stages over successive updates. After loading
 * it leaves on a tap or after three seconds by starting a fade to main game setup.
 * DrawSplashManager counts rendered frames, and that count gates loading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.TouchInput;
using GalvoVio.Audio;

using CampaignClicker.Audio;

namespace CampaignClicker.SplashScreen
{
    class SplashManager
    {
        SplashLogo splashlogo;

        bool Exiting;
        bool LoadedAssets;

        float Timer;

        /// <summary>
        /// Incremented by each draw; loading waits for more than three draws so the logo is on
        /// screen first.
        /// </summary>
        int RenderCounter;

        /// <summary>
        /// 0 means the first load stage is pending; 1 means it has run.
        /// </summary>
        int LoadCounter;

        bool HasSetResolution;

        public SplashManager()
        {
            splashlogo = new SplashLogo();

            Game1.gamestate = GAMESTATE.SplashScreen;

            Game1.ClsCLR.SetAllColours(1.0f, 1.0f, 1.0f);

            Exiting = false;
            LoadedAssets = false;
            LoadCounter = 0;
        }

        public void UpdateSplashManager(Player[] players, Microsoft.Xna.Framework.Content.ContentManager contentmanager, float DeltaTime, GraphicsDeviceManager graphics, GraphicsDevice _GraphicsDevice)
        {
            if (!Game1.screenfade.FadeActive)
            {
                // The timer runs from before loading, so time spent loading counts toward the
                // three seconds.
                Timer += DeltaTime;

                // On the update with LoadCounter 0 the first load runs and the counter becomes 1.
                // The next update sets LoadedAssets and runs the second load in the same pass,
                // because the check for 1 comes before the load branch.
                if (!LoadedAssets && RenderCounter > 3)
                {
                    if (LoadCounter == 1)
                    {
                        LoadedAssets = true;
                    }

                    if (LoadCounter == 0)
                    {
                        // The splash sound plays only when a save file exists and loading saves is
                        // enabled.
                        if (GalvoVio.Reader.DoesFileExist(Player.FileNameForSave) && FlagSettings.LoadSave)
                        {
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.Menu_Splash);
                        }
                        AssetContainer.LoadAssetsDuringSplash(contentmanager, players[0], graphics, _GraphicsDevice);
                        LoadCounter = 1;
                    }
                    else
                    {
                        AssetContainer.LoadAssetsDuringSplashSecond(contentmanager, players[0]);
                    }
                }

                if (LoadedAssets)
                {
                    float MaxTimeForLogo = 3.0f;

                    if (players[0].player.touchinput.MultiTouchTapArray[0].X >= 0 || Timer > MaxTimeForLogo)
                    {
                        // Exiting guards against starting the fade and setting the next state
                        // twice.
                        if (!Exiting)
                        {
                            Exiting = true;
                            Game1.screenfade.BeginFade(true);
                            Game1.nextgamestate = GAMESTATE.MainGameSetUp;
                        }
                    }
                }
            }
        }


        public void DrawSplashManager()
        {
            splashlogo.DrawSplashLogo();
            RenderCounter++;
        }

    }
}
