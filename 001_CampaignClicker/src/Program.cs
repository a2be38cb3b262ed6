/*
 * Sets up the purchase and social hooks on the activity singleton before any Game1 exists. It then
 * runs the game in a 1024 by 768 window until it exits.
 */
using System;
using CampaignClicker.Iap;
using Microsoft.Xna.Framework;

namespace CampaignClicker
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            for (int i = 0; i < (int)IAPType.Count; i++)
            {
                // Each IAPType value takes the SKU at the same index, so the list must be at least
                // IAPType.Count long and in the same order.
                IAPManager.IAPNames[(IAPType)i] = Spring.IAPHandling.IAPIdentifiers.IAPSKUList[i];
            }
            MainActivity.Instance.IAPHandler = new IAPAndroid.IAPHandlerAndroid(MainActivity.Instance, Spring.IAPHandling.IAPIdentifiers.IAPSKUList);
            InAppPurchasing.IAP.Instance.InitaliseIAP(MainActivity.Instance.IAPHandler);
            Game1.costHolder = new IAP_RealMoneyCostHolder();
            BrasaVel.SocialManager.OnCreate_Android(MainActivity.Instance);

            using (Game1 game = new Game1())
            {
                // the phone's full screen: here a window of the game's reference size (1024 x 768)
                GraphicsDeviceManager graphics = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
                graphics.IsFullScreen = false;
                graphics.PreferredBackBufferWidth = 1024;
                graphics.PreferredBackBufferHeight = 768;
                // A quick Escape press can start and end between two frames. ORing it into
                // EscapeTyped keeps it until GenericInput reads it and clears it.
                game.Window.KeyDown += (s, e) => GalvoVio.Input.GenericInput.EscapeTyped |= e.Key == Microsoft.Xna.Framework.Input.Keys.Escape;
                game.Run();
            }
        }
    }
}
