using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace CampaignClicker.Steam
{
    /// <summary>
    /// Steam screen sizes: a label for each option, and code to apply the stored choice to the
    /// graphics device.
    /// </summary>
    class ScreenResolutionManager
    {
        internal static string GetGFX_ResolutionToStrin(GFX_Resolution _GFX_Resolution)
        {
            // Any value not listed returns a single space.
            string ResString = " ";

            switch (_GFX_Resolution)
            {
                case GFX_Resolution._800_600:
                    {
                        ResString = "800 x 600";
                        break;
                    }
                case GFX_Resolution._1024_768:
                    {
                        ResString = "1024 x 768";
                        break;
                    }
                case GFX_Resolution._1366_768:
                    {
                        ResString = "1366 x 768";
                        break;
                    }
                case GFX_Resolution._1440_900:
                    {
                        ResString = "1440 x 900";
                        break;
                    }
                case GFX_Resolution._1600_900:
                    {
                        ResString = "1600 x 900";
                        break;
                    }
                case GFX_Resolution._1280_1024:
                    {
                        ResString = "1280 x 1024";
                        break;
                    }
                case GFX_Resolution._1680_1050:
                    {
                        ResString = "1680 x 1050";
                        break;
                    }
                case GFX_Resolution._1920_1080:
                    {
                        ResString = "1920 x 1080";
                        break;
                    }
                case GFX_Resolution.FullScreen:
                    {
                        ResString = "FULLSCREEN";
                        break;
                    }
            }

            return ResString;
        }

        /// <summary>
        /// Does anything only in the Steam build.
        /// </summary>
        internal static void SetNewSCreenresolution(Microsoft.Xna.Framework.GraphicsDeviceManager graphics, Player player, Microsoft.Xna.Framework.Graphics.GraphicsDevice _GraphicsDevice)
        {
            if (FlagSettings.IsSteamVersion)
            {
                // Reset first, so that only the FullScreen or default case switches to full
                // screen.
                graphics.IsFullScreen = false;

                // Just to be on the safe side, I clamp resulution values here
                switch (player.playerstats.gfxRes_ForSteam)
                {
                    case GFX_Resolution._800_600:
                        {
                            graphics.PreferredBackBufferWidth = 800;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 600;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1024_768:
                        {
                            graphics.PreferredBackBufferWidth = 1024;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 768;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1366_768:
                        {
                            graphics.PreferredBackBufferWidth = 1366;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 768;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1440_900:
                        {
                            graphics.PreferredBackBufferWidth = 1440;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 900;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1600_900:
                        {
                            graphics.PreferredBackBufferWidth = 1600;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 900;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1280_1024:
                        {
                            graphics.PreferredBackBufferWidth = 1280;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 1024;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1680_1050:
                        {
                            graphics.PreferredBackBufferWidth = 1680;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 1050;   // set this value to the desired height of your window
                            break;
                        }
                    case GFX_Resolution._1920_1080:
                        {
                            graphics.PreferredBackBufferWidth = 1920;        // set this value to the desired width of your window
                            graphics.PreferredBackBufferHeight = 1080;   // set this value to the desired height of your window
                            break;
                        }
                    // Stored values that are not listed fall back to full screen at the desktop
                    // display mode.
                    case GFX_Resolution.FullScreen:
                    default:
                        {
                            graphics.IsFullScreen = true;		// set this to true for full screen, or false for windowed mode
                            graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                            graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
                            break;
                        }
                }

                // The steps after this read the new screen size, so they must follow ApplyChanges.
                // Ratio setup depends on the size that was just read. The rotation flip makes
                // every SetPositionsOnRotate run again next frame.
                graphics.ApplyChanges();

                GalvoVio.Initialization.GetScreenResolution(_GraphicsDevice);
                GalvoVio.RenderMath.SetUpScreenRatio();
                GalvoVio.Orientation.SetRotationToFlipNextFrame();

                SnappedPixelScale.SetPixelSizes();

                Gameflags.ForceRestHorizon = true;
            }
        }
    }
}
