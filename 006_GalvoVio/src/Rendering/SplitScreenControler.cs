/*
 * Builds the static list of viewports the game draws into, replacing any earlier list on each
 * call. A dual-screen platform gets two entries, upper screen first and lower second, laid out per
 * platform flag. Any other setup gets one viewport the size of the back buffer at the origin. A
 * dual-screen flag with no recognised platform throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace GalvoVio.Rendering
{
    public class SplitScreenControler
    {
        public static List<Viewport> viewports;

        public static void InitializeSplitScreen(GraphicsDeviceManager graphicsdevice)
        {
            viewports = new List<Viewport>();

            Viewport view = new Viewport();

            if (Flags.Platform_DualScreen)
            {
                if (Flags.PlatformIsWiiU)
                {
                    view.X = 0;
                    view.Y = 0;
                    view.Width = graphicsdevice.PreferredBackBufferWidth;
                    view.Height = 540;
                    // Viewport is a struct, so Add stores a copy and the same local can be
                    // refilled for the second screen.
                    viewports.Add(view);

                    view.X = 159;
                    view.Y = 540;
                    view.Width = 640;
                    view.Height = 360;
                    viewports.Add(view);
                    return;
                }
                if (Flags.PlatformIs3DS)
                {
                    view.X = 0;
                    view.Y = 0;
                    view.Width = 000 + 400 * Flags.WindowsScreenResZoom_For3DS;
                    view.Height = 000 + 240 * Flags.WindowsScreenResZoom_For3DS;
                    viewports.Add(view);

                    view = new Viewport();
                    // The 40 offset is (400 - 320) / 2, which centres the narrower lower screen
                    // under the upper one. Every value is scaled by the same zoom.
                    view.X = 40 * Flags.WindowsScreenResZoom_For3DS;
                    view.Y = 240 * Flags.WindowsScreenResZoom_For3DS;
                    view.Width = 000 + 320 * Flags.WindowsScreenResZoom_For3DS;
                    view.Height = 000 + 240 * Flags.WindowsScreenResZoom_For3DS;
                    viewports.Add(view);
                    return;
                }
                if (Flags.PlatformIsHalf_NativeSplitScreen)
                {
                    view.X = 000;
                    view.Y = 000;
                    view.Width = graphicsdevice.PreferredBackBufferWidth;
                    view.Height = graphicsdevice.PreferredBackBufferHeight / 2;
                    viewports.Add(view);

                    view = new Viewport();
                    view.X = 000;
                    view.Y = graphicsdevice.PreferredBackBufferHeight / 2;
                    view.Width = graphicsdevice.PreferredBackBufferWidth;
                    // Taking the remainder rather than half again covers odd heights: 721 rows
                    // split into 360 and 361.
                    view.Height = graphicsdevice.PreferredBackBufferHeight - graphicsdevice.PreferredBackBufferHeight / 2;
                    viewports.Add(view);
                    return;
                }
                throw new Exception("DAMN YOU DONT KNWOW AHT PLATFORM THIS IS!");
            }

            view.Width = graphicsdevice.PreferredBackBufferWidth;
            view.Height = graphicsdevice.PreferredBackBufferHeight;
            viewports.Add(view);
        }
    }
}
