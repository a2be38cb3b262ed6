using System;
using CampaignClicker.Iap;

namespace CampaignClicker
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            for (int i = 0; i < (int)IAPType.Count; i++)
            {
                IAPManager.IAPNames[(IAPType)i] = Spring.IAPHandling.IAPIdentifiers.IAPSKUList[i];
            }
            Game1.costHolder = new IAP_RealMoneyCostHolder();
            BrasaVel.SocialManager.OnCreate_Android(MainActivity.Instance);

            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
