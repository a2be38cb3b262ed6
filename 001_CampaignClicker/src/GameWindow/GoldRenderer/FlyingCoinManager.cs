/*
 * Keeps a growing pool of FlyingCoin objects and credits gold piles when coins land. ThrowCoin
 * asks the pile manager for a random stack location, depth and UID, then reuses the first inactive
 * coin or appends a new one, so the list never shrinks. UpdateFlyingCoinManager advances every
 * coin and, for each one that reports a landing, passes its stored location, depth, UID and value
 * back to the pile manager.
 */
using System.Collections.Generic;
using GalvoVio;
using CampaignClicker.GameWindow.Upgrading.Upgrades;

namespace CampaignClicker.GameWindow.GoldRenderer
{
    class FlyingCoinManager
    {        
        List<FlyingCoin> coins;

        public FlyingCoinManager()
        {
            coins = new List<FlyingCoin>();
        }

        public void ThrowCoin(Microsoft.Xna.Framework.Vector2 TapLocation, PilesOfGoldManager pilesofgoldmanager, long ValueInGold)
        {

            float ZDepthThrowTo = 0;
            string UID = "";
            Microsoft.Xna.Framework.Vector2 TargetLocation = pilesofgoldmanager.GetTargetGoldLocation(ref ZDepthThrowTo, ref UID);
            
            bool Done = false;
            for (int i = 0; i < coins.Count; i++)
            {
                // The Done flag keeps later inactive coins from being thrown as well, so one call
                // launches exactly one coin.
                if (coins[i].bActive == false && Done == false)
                {
                    Done = true;
                    coins[i].ThrowCoin(TapLocation, TargetLocation, ZDepthThrowTo, UID, ValueInGold );
                }
            }
            if (Done == false)
            {
                FlyingCoin newcoin = new FlyingCoin();
                newcoin.ThrowCoin(TapLocation, TargetLocation, ZDepthThrowTo, UID, ValueInGold);
                coins.Add(newcoin);
            }
        }

        public void UpdateFlyingCoinManager(float DeltaTime, PilesOfGoldManager pilesofgoldmanager)
        { 
            for(int i = 0; i < coins.Count; i++)
            {
                if(coins[i].UpdateFlyingCoin( DeltaTime))
                {

                    // The coin is credited to the target it stored at throw time, not to where it
                    // was drawn.
                    pilesofgoldmanager.AddGoldToPile(coins[i].RefLocation, coins[i].refDepth ,coins[i].UID, coins[i].GoldValue );

                }
            }
        }

        public void DrawFlyingCoinManager()
        {
            for (int i = 0; i < coins.Count; i++)
            {
                coins[i].DrawFlyingCoin();
            }
        }
    }

    class GoldData
    {
        public GoldData()
        {
        }
    }

    class GoldEntry
    {
        public GoldEntry()
        { }
    }

    
}
